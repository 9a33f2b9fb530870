namespace LanveRia.Main
{
    partial class UC_Center
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panLogin;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labYzm;
        private UC.TextBoxEx txtPass;
        private System.Windows.Forms.PictureBox picPass;
        private UC.TextBoxEx txtTel;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.PictureBox picUserName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panYzm;
        private System.Windows.Forms.Label labDx;
        private System.Windows.Forms.Panel panPass;
        private System.Windows.Forms.Label labPass;
        private System.Windows.Forms.CheckBox chkRemeber;
        private System.Windows.Forms.Label labReset;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panReSet;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labReSetYzm;
        private UC.TextBoxEx txtReSetDx;
        private System.Windows.Forms.PictureBox pictureBox1;
        private UC.TextBoxEx txtReSetTel;
        private System.Windows.Forms.Button btnReSet;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labLogin;
        private UC.TextBoxEx txtReSetPass;
        private System.Windows.Forms.PictureBox pictureBox3;
        private UC.TextBoxEx txtReSetPass2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel panPassSetting;
        private System.Windows.Forms.Panel panel6;
        private UC.TextBoxEx txtNew2;
        private System.Windows.Forms.PictureBox pictureBox5;
        private UC.TextBoxEx txtNew1;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Button btnSavePass;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtJbrName;
        private System.Windows.Forms.TextBox txtJbrTel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtJbrEmail;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtSendAddres;
        private System.Windows.Forms.Button btnJbr;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSaveEmail;
        private System.Windows.Forms.Button btnSaveAddress;
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picGr1;
        private System.Windows.Forms.PictureBox picGr3;
        private System.Windows.Forms.PictureBox picGr2;
        private System.Windows.Forms.Panel panOrder;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCusName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnOrderCx;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.Label labLoading;
        private System.Windows.Forms.Panel panChange;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnChangePass;
        private System.Windows.Forms.Label labChangeYzm;
        private System.Windows.Forms.TextBox txtChangePass2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtChangeTel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtChangePass;
        private System.Windows.Forms.TextBox txtChangeDx;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panLogin = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labReset = new System.Windows.Forms.Label();
            this.chkRemeber = new System.Windows.Forms.CheckBox();
            this.labYzm = new System.Windows.Forms.Label();
            this.txtPass = new LanveRia.UC.TextBoxEx();
            this.picPass = new System.Windows.Forms.PictureBox();
            this.txtTel = new LanveRia.UC.TextBoxEx();
            this.btnLogin = new System.Windows.Forms.Button();
            this.picUserName = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panYzm = new System.Windows.Forms.Panel();
            this.labDx = new System.Windows.Forms.Label();
            this.panPass = new System.Windows.Forms.Panel();
            this.labPass = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panReSet = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtReSetPass2 = new LanveRia.UC.TextBoxEx();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labLogin = new System.Windows.Forms.Label();
            this.txtReSetPass = new LanveRia.UC.TextBoxEx();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labReSetYzm = new System.Windows.Forms.Label();
            this.txtReSetDx = new LanveRia.UC.TextBoxEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtReSetTel = new LanveRia.UC.TextBoxEx();
            this.btnReSet = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panPassSetting = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtNew2 = new LanveRia.UC.TextBoxEx();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.txtNew1 = new LanveRia.UC.TextBoxEx();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.btnSavePass = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtJbrName = new System.Windows.Forms.TextBox();
            this.txtJbrTel = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtJbrEmail = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtSendAddres = new System.Windows.Forms.TextBox();
            this.btnJbr = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSaveEmail = new System.Windows.Forms.Button();
            this.btnSaveAddress = new System.Windows.Forms.Button();
            this.panMain = new System.Windows.Forms.Panel();
            this.picGr3 = new System.Windows.Forms.PictureBox();
            this.picGr2 = new System.Windows.Forms.PictureBox();
            this.picGr1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panOrder = new System.Windows.Forms.Panel();
            this.labLoading = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCusName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnOrderCx = new System.Windows.Forms.Button();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panChange = new System.Windows.Forms.Panel();
            this.btnChangePass = new System.Windows.Forms.Button();
            this.labChangeYzm = new System.Windows.Forms.Label();
            this.txtChangePass2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtChangeTel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtChangePass = new System.Windows.Forms.TextBox();
            this.txtChangeDx = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panLogin.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUserName)).BeginInit();
            this.panel2.SuspendLayout();
            this.panYzm.SuspendLayout();
            this.panPass.SuspendLayout();
            this.panReSet.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panPassSetting.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGr3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGr1)).BeginInit();
            this.panOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.panChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.SuspendLayout();
            // 
            // panLogin
            // 
            this.panLogin.BackColor = System.Drawing.Color.White;
            this.panLogin.Controls.Add(this.panel1);
            this.panLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLogin.Location = new System.Drawing.Point(0, 0);
            this.panLogin.Name = "panLogin";
            this.panLogin.Size = new System.Drawing.Size(900, 460);
            this.panLogin.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = global::LanveRia.Properties.Resources.登录框;
            this.panel1.Controls.Add(this.labReset);
            this.panel1.Controls.Add(this.chkRemeber);
            this.panel1.Controls.Add(this.labYzm);
            this.panel1.Controls.Add(this.txtPass);
            this.panel1.Controls.Add(this.picPass);
            this.panel1.Controls.Add(this.txtTel);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.picUserName);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(217, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(466, 305);
            this.panel1.TabIndex = 0;
            // 
            // labReset
            // 
            this.labReset.AutoSize = true;
            this.labReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labReset.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labReset.ForeColor = System.Drawing.Color.Gray;
            this.labReset.Location = new System.Drawing.Point(346, 193);
            this.labReset.Name = "labReset";
            this.labReset.Size = new System.Drawing.Size(65, 20);
            this.labReset.TabIndex = 7;
            this.labReset.Text = "重置密码";
            this.labReset.Click += new System.EventHandler(this.labReset_Click);
            // 
            // chkRemeber
            // 
            this.chkRemeber.AutoSize = true;
            this.chkRemeber.Checked = true;
            this.chkRemeber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRemeber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRemeber.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.chkRemeber.ForeColor = System.Drawing.Color.Gray;
            this.chkRemeber.Location = new System.Drawing.Point(53, 191);
            this.chkRemeber.Name = "chkRemeber";
            this.chkRemeber.Size = new System.Drawing.Size(81, 24);
            this.chkRemeber.TabIndex = 6;
            this.chkRemeber.Text = "自动登录";
            this.chkRemeber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkRemeber.UseVisualStyleBackColor = true;
            // 
            // labYzm
            // 
            this.labYzm.AutoSize = true;
            this.labYzm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labYzm.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labYzm.Location = new System.Drawing.Point(321, 85);
            this.labYzm.Name = "labYzm";
            this.labYzm.Size = new System.Drawing.Size(90, 21);
            this.labYzm.TabIndex = 4;
            this.labYzm.Text = "获取验证码";
            this.labYzm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labYzm.Visible = false;
            this.labYzm.Click += new System.EventHandler(this.labYzm_Click);
            // 
            // txtPass
            // 
            this.txtPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPass.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPass.Location = new System.Drawing.Point(79, 151);
            this.txtPass.Name = "txtPass";
            this.txtPass.PlaceHolderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPass.PlaceHolderStr = "请输入密码";
            this.txtPass.Size = new System.Drawing.Size(333, 22);
            this.txtPass.TabIndex = 3;
            this.txtPass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPass_KeyDown);
            // 
            // picPass
            // 
            this.picPass.Image = global::LanveRia.Properties.Resources.icon_43;
            this.picPass.Location = new System.Drawing.Point(53, 153);
            this.picPass.Name = "picPass";
            this.picPass.Size = new System.Drawing.Size(361, 31);
            this.picPass.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picPass.TabIndex = 5;
            this.picPass.TabStop = false;
            // 
            // txtTel
            // 
            this.txtTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtTel.Location = new System.Drawing.Point(79, 85);
            this.txtTel.Name = "txtTel";
            this.txtTel.PlaceHolderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTel.PlaceHolderStr = "请输入当前经办人手机号";
            this.txtTel.Size = new System.Drawing.Size(332, 22);
            this.txtTel.TabIndex = 2;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Location = new System.Drawing.Point(53, 229);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(360, 40);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // picUserName
            // 
            this.picUserName.Image = global::LanveRia.Properties.Resources.icon_42;
            this.picUserName.Location = new System.Drawing.Point(53, 86);
            this.picUserName.Name = "picUserName";
            this.picUserName.Size = new System.Drawing.Size(361, 31);
            this.picUserName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picUserName.TabIndex = 4;
            this.picUserName.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panYzm);
            this.panel2.Controls.Add(this.panPass);
            this.panel2.Location = new System.Drawing.Point(13, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(440, 50);
            this.panel2.TabIndex = 0;
            // 
            // panYzm
            // 
            this.panYzm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panYzm.Controls.Add(this.labDx);
            this.panYzm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panYzm.Dock = System.Windows.Forms.DockStyle.Left;
            this.panYzm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panYzm.Location = new System.Drawing.Point(220, 0);
            this.panYzm.Name = "panYzm";
            this.panYzm.Size = new System.Drawing.Size(220, 50);
            this.panYzm.TabIndex = 1;
            this.panYzm.Click += new System.EventHandler(this.panYzm_Click);
            // 
            // labDx
            // 
            this.labDx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labDx.AutoSize = true;
            this.labDx.Location = new System.Drawing.Point(73, 15);
            this.labDx.Name = "labDx";
            this.labDx.Size = new System.Drawing.Size(74, 21);
            this.labDx.TabIndex = 0;
            this.labDx.Text = "短信登录";
            this.labDx.Click += new System.EventHandler(this.panYzm_Click);
            // 
            // panPass
            // 
            this.panPass.BackColor = System.Drawing.Color.DodgerBlue;
            this.panPass.Controls.Add(this.labPass);
            this.panPass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panPass.Dock = System.Windows.Forms.DockStyle.Left;
            this.panPass.ForeColor = System.Drawing.Color.White;
            this.panPass.Location = new System.Drawing.Point(0, 0);
            this.panPass.Name = "panPass";
            this.panPass.Size = new System.Drawing.Size(220, 50);
            this.panPass.TabIndex = 0;
            this.panPass.Click += new System.EventHandler(this.panPass_Click);
            // 
            // labPass
            // 
            this.labPass.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labPass.AutoSize = true;
            this.labPass.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPass.Location = new System.Drawing.Point(73, 15);
            this.labPass.Name = "labPass";
            this.labPass.Size = new System.Drawing.Size(74, 21);
            this.labPass.TabIndex = 1;
            this.labPass.Text = "密码登录";
            this.labPass.Click += new System.EventHandler(this.panPass_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panReSet
            // 
            this.panReSet.BackColor = System.Drawing.Color.White;
            this.panReSet.Controls.Add(this.panel4);
            this.panReSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panReSet.Location = new System.Drawing.Point(0, 0);
            this.panReSet.Name = "panReSet";
            this.panReSet.Size = new System.Drawing.Size(900, 460);
            this.panReSet.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BackgroundImage = global::LanveRia.Properties.Resources.登录框;
            this.panel4.Controls.Add(this.txtReSetPass2);
            this.panel4.Controls.Add(this.pictureBox4);
            this.panel4.Controls.Add(this.labLogin);
            this.panel4.Controls.Add(this.txtReSetPass);
            this.panel4.Controls.Add(this.pictureBox3);
            this.panel4.Controls.Add(this.labReSetYzm);
            this.panel4.Controls.Add(this.txtReSetDx);
            this.panel4.Controls.Add(this.pictureBox1);
            this.panel4.Controls.Add(this.txtReSetTel);
            this.panel4.Controls.Add(this.btnReSet);
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Location = new System.Drawing.Point(217, 78);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(466, 305);
            this.panel4.TabIndex = 0;
            // 
            // txtReSetPass2
            // 
            this.txtReSetPass2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReSetPass2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtReSetPass2.Location = new System.Drawing.Point(79, 187);
            this.txtReSetPass2.Name = "txtReSetPass2";
            this.txtReSetPass2.PlaceHolderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReSetPass2.PlaceHolderStr = "请确认输入密码";
            this.txtReSetPass2.Size = new System.Drawing.Size(333, 22);
            this.txtReSetPass2.TabIndex = 9;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::LanveRia.Properties.Resources.icon_43;
            this.pictureBox4.Location = new System.Drawing.Point(53, 185);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(361, 31);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 10;
            this.pictureBox4.TabStop = false;
            // 
            // labLogin
            // 
            this.labLogin.AutoSize = true;
            this.labLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labLogin.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labLogin.ForeColor = System.Drawing.Color.Gray;
            this.labLogin.Location = new System.Drawing.Point(347, 220);
            this.labLogin.Name = "labLogin";
            this.labLogin.Size = new System.Drawing.Size(65, 20);
            this.labLogin.TabIndex = 8;
            this.labLogin.Text = "返回登录";
            this.labLogin.Click += new System.EventHandler(this.labLogin_Click);
            // 
            // txtReSetPass
            // 
            this.txtReSetPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReSetPass.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtReSetPass.Location = new System.Drawing.Point(79, 147);
            this.txtReSetPass.Name = "txtReSetPass";
            this.txtReSetPass.PlaceHolderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReSetPass.PlaceHolderStr = "请输入密码";
            this.txtReSetPass.Size = new System.Drawing.Size(333, 22);
            this.txtReSetPass.TabIndex = 6;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::LanveRia.Properties.Resources.icon_43;
            this.pictureBox3.Location = new System.Drawing.Point(53, 145);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(361, 31);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 7;
            this.pictureBox3.TabStop = false;
            // 
            // labReSetYzm
            // 
            this.labReSetYzm.AutoSize = true;
            this.labReSetYzm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labReSetYzm.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labReSetYzm.Location = new System.Drawing.Point(322, 64);
            this.labReSetYzm.Name = "labReSetYzm";
            this.labReSetYzm.Size = new System.Drawing.Size(90, 21);
            this.labReSetYzm.TabIndex = 4;
            this.labReSetYzm.Text = "获取验证码";
            this.labReSetYzm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labReSetYzm.Click += new System.EventHandler(this.labYzm_Click);
            // 
            // txtReSetDx
            // 
            this.txtReSetDx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReSetDx.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtReSetDx.Location = new System.Drawing.Point(79, 104);
            this.txtReSetDx.Name = "txtReSetDx";
            this.txtReSetDx.PlaceHolderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReSetDx.PlaceHolderStr = "请输入短信验证码";
            this.txtReSetDx.Size = new System.Drawing.Size(333, 22);
            this.txtReSetDx.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::LanveRia.Properties.Resources.icon_41;
            this.pictureBox1.Location = new System.Drawing.Point(53, 105);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(362, 31);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // txtReSetTel
            // 
            this.txtReSetTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReSetTel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtReSetTel.Location = new System.Drawing.Point(79, 64);
            this.txtReSetTel.Name = "txtReSetTel";
            this.txtReSetTel.PlaceHolderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReSetTel.PlaceHolderStr = "请输入当前经办人手机号";
            this.txtReSetTel.Size = new System.Drawing.Size(332, 22);
            this.txtReSetTel.TabIndex = 2;
            // 
            // btnReSet
            // 
            this.btnReSet.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnReSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReSet.ForeColor = System.Drawing.Color.White;
            this.btnReSet.Location = new System.Drawing.Point(53, 242);
            this.btnReSet.Name = "btnReSet";
            this.btnReSet.Size = new System.Drawing.Size(360, 40);
            this.btnReSet.TabIndex = 1;
            this.btnReSet.Text = "确定";
            this.btnReSet.UseVisualStyleBackColor = false;
            this.btnReSet.Click += new System.EventHandler(this.btnReSet_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::LanveRia.Properties.Resources.icon_40;
            this.pictureBox2.Location = new System.Drawing.Point(53, 65);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(361, 31);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Location = new System.Drawing.Point(13, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(440, 50);
            this.panel5.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel7.Controls.Add(this.label4);
            this.panel7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.ForeColor = System.Drawing.Color.White;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(440, 50);
            this.panel7.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(183, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 21);
            this.label4.TabIndex = 1;
            this.label4.Text = "重置密码";
            // 
            // panPassSetting
            // 
            this.panPassSetting.BackColor = System.Drawing.Color.White;
            this.panPassSetting.Controls.Add(this.panel6);
            this.panPassSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPassSetting.Location = new System.Drawing.Point(0, 0);
            this.panPassSetting.Name = "panPassSetting";
            this.panPassSetting.Size = new System.Drawing.Size(900, 460);
            this.panPassSetting.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.AutoSize = true;
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.BackgroundImage = global::LanveRia.Properties.Resources.登录框;
            this.panel6.Controls.Add(this.txtNew2);
            this.panel6.Controls.Add(this.pictureBox5);
            this.panel6.Controls.Add(this.txtNew1);
            this.panel6.Controls.Add(this.pictureBox6);
            this.panel6.Controls.Add(this.btnSavePass);
            this.panel6.Controls.Add(this.panel8);
            this.panel6.Location = new System.Drawing.Point(217, 78);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(466, 305);
            this.panel6.TabIndex = 0;
            // 
            // txtNew2
            // 
            this.txtNew2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNew2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtNew2.Location = new System.Drawing.Point(79, 156);
            this.txtNew2.Name = "txtNew2";
            this.txtNew2.PlaceHolderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNew2.PlaceHolderStr = "请确认输入密码";
            this.txtNew2.Size = new System.Drawing.Size(333, 22);
            this.txtNew2.TabIndex = 9;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::LanveRia.Properties.Resources.icon_43;
            this.pictureBox5.Location = new System.Drawing.Point(53, 156);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(361, 31);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 10;
            this.pictureBox5.TabStop = false;
            // 
            // txtNew1
            // 
            this.txtNew1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNew1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtNew1.Location = new System.Drawing.Point(79, 89);
            this.txtNew1.Name = "txtNew1";
            this.txtNew1.PlaceHolderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNew1.PlaceHolderStr = "请输入密码";
            this.txtNew1.Size = new System.Drawing.Size(333, 22);
            this.txtNew1.TabIndex = 6;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::LanveRia.Properties.Resources.icon_43;
            this.pictureBox6.Location = new System.Drawing.Point(53, 89);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(361, 31);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 7;
            this.pictureBox6.TabStop = false;
            // 
            // btnSavePass
            // 
            this.btnSavePass.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSavePass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSavePass.ForeColor = System.Drawing.Color.White;
            this.btnSavePass.Location = new System.Drawing.Point(53, 242);
            this.btnSavePass.Name = "btnSavePass";
            this.btnSavePass.Size = new System.Drawing.Size(360, 40);
            this.btnSavePass.TabIndex = 1;
            this.btnSavePass.Text = "确定";
            this.btnSavePass.UseVisualStyleBackColor = false;
            this.btnSavePass.Click += new System.EventHandler(this.btnSavePass_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Location = new System.Drawing.Point(13, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(440, 50);
            this.panel8.TabIndex = 0;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel9.Controls.Add(this.label3);
            this.panel9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.ForeColor = System.Drawing.Color.White;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(440, 50);
            this.panel9.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(183, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 21);
            this.label3.TabIndex = 1;
            this.label3.Text = "设置密码";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(136, 99);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 21);
            this.label26.TabIndex = 62;
            this.label26.Text = "经办人姓名";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(152, 149);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 21);
            this.label16.TabIndex = 64;
            this.label16.Text = "手机号码";
            // 
            // txtJbrName
            // 
            this.txtJbrName.BackColor = System.Drawing.Color.White;
            this.txtJbrName.Enabled = false;
            this.txtJbrName.Location = new System.Drawing.Point(243, 95);
            this.txtJbrName.Name = "txtJbrName";
            this.txtJbrName.ReadOnly = true;
            this.txtJbrName.Size = new System.Drawing.Size(429, 29);
            this.txtJbrName.TabIndex = 63;
            // 
            // txtJbrTel
            // 
            this.txtJbrTel.BackColor = System.Drawing.Color.White;
            this.txtJbrTel.Enabled = false;
            this.txtJbrTel.Location = new System.Drawing.Point(243, 146);
            this.txtJbrTel.Name = "txtJbrTel";
            this.txtJbrTel.ReadOnly = true;
            this.txtJbrTel.Size = new System.Drawing.Size(429, 29);
            this.txtJbrTel.TabIndex = 65;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(152, 200);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 21);
            this.label14.TabIndex = 66;
            this.label14.Text = "电子邮箱";
            // 
            // txtJbrEmail
            // 
            this.txtJbrEmail.BackColor = System.Drawing.Color.White;
            this.txtJbrEmail.Enabled = false;
            this.txtJbrEmail.Location = new System.Drawing.Point(243, 196);
            this.txtJbrEmail.Name = "txtJbrEmail";
            this.txtJbrEmail.ReadOnly = true;
            this.txtJbrEmail.Size = new System.Drawing.Size(429, 29);
            this.txtJbrEmail.TabIndex = 67;
            this.txtJbrEmail.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtJbrEmail_KeyUp);
            this.txtJbrEmail.Leave += new System.EventHandler(this.txtJbrEmail_Leave);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(152, 251);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(74, 21);
            this.label31.TabIndex = 70;
            this.label31.Text = "通讯地址";
            // 
            // txtSendAddres
            // 
            this.txtSendAddres.BackColor = System.Drawing.Color.White;
            this.txtSendAddres.Enabled = false;
            this.txtSendAddres.Location = new System.Drawing.Point(243, 248);
            this.txtSendAddres.Multiline = true;
            this.txtSendAddres.Name = "txtSendAddres";
            this.txtSendAddres.ReadOnly = true;
            this.txtSendAddres.Size = new System.Drawing.Size(429, 100);
            this.txtSendAddres.TabIndex = 71;
            this.txtSendAddres.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSendAddres_KeyUp);
            this.txtSendAddres.Leave += new System.EventHandler(this.txtSendAddres_Leave);
            // 
            // btnJbr
            // 
            this.btnJbr.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnJbr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJbr.ForeColor = System.Drawing.Color.White;
            this.btnJbr.Location = new System.Drawing.Point(243, 377);
            this.btnJbr.Name = "btnJbr";
            this.btnJbr.Size = new System.Drawing.Size(200, 36);
            this.btnJbr.TabIndex = 73;
            this.btnJbr.Text = "修改信息";
            this.btnJbr.UseVisualStyleBackColor = false;
            this.btnJbr.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(472, 377);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(200, 36);
            this.btnExit.TabIndex = 74;
            this.btnExit.Text = "退出登录";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSaveEmail
            // 
            this.btnSaveEmail.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSaveEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveEmail.ForeColor = System.Drawing.Color.White;
            this.btnSaveEmail.Location = new System.Drawing.Point(679, 194);
            this.btnSaveEmail.Name = "btnSaveEmail";
            this.btnSaveEmail.Size = new System.Drawing.Size(66, 32);
            this.btnSaveEmail.TabIndex = 75;
            this.btnSaveEmail.Text = "保存";
            this.btnSaveEmail.UseVisualStyleBackColor = false;
            this.btnSaveEmail.Visible = false;
            this.btnSaveEmail.Click += new System.EventHandler(this.btnSaveEmail_Click);
            // 
            // btnSaveAddress
            // 
            this.btnSaveAddress.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSaveAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveAddress.ForeColor = System.Drawing.Color.White;
            this.btnSaveAddress.Location = new System.Drawing.Point(679, 277);
            this.btnSaveAddress.Name = "btnSaveAddress";
            this.btnSaveAddress.Size = new System.Drawing.Size(66, 32);
            this.btnSaveAddress.TabIndex = 76;
            this.btnSaveAddress.Text = "保存";
            this.btnSaveAddress.UseVisualStyleBackColor = false;
            this.btnSaveAddress.Visible = false;
            this.btnSaveAddress.Click += new System.EventHandler(this.btnSaveAddress_Click);
            // 
            // panMain
            // 
            this.panMain.BackColor = System.Drawing.Color.White;
            this.panMain.Controls.Add(this.picGr3);
            this.panMain.Controls.Add(this.picGr2);
            this.panMain.Controls.Add(this.picGr1);
            this.panMain.Controls.Add(this.label1);
            this.panMain.Controls.Add(this.btnSaveAddress);
            this.panMain.Controls.Add(this.btnSaveEmail);
            this.panMain.Controls.Add(this.btnExit);
            this.panMain.Controls.Add(this.btnJbr);
            this.panMain.Controls.Add(this.txtSendAddres);
            this.panMain.Controls.Add(this.label31);
            this.panMain.Controls.Add(this.txtJbrEmail);
            this.panMain.Controls.Add(this.label14);
            this.panMain.Controls.Add(this.txtJbrTel);
            this.panMain.Controls.Add(this.txtJbrName);
            this.panMain.Controls.Add(this.label16);
            this.panMain.Controls.Add(this.label26);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 0);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(900, 460);
            this.panMain.TabIndex = 1;
            // 
            // picGr3
            // 
            this.picGr3.BackColor = System.Drawing.Color.Transparent;
            this.picGr3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGr3.Image = global::LanveRia.Properties.Resources.icon_140;
            this.picGr3.Location = new System.Drawing.Point(400, 27);
            this.picGr3.Name = "picGr3";
            this.picGr3.Size = new System.Drawing.Size(121, 33);
            this.picGr3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picGr3.TabIndex = 80;
            this.picGr3.TabStop = false;
            this.picGr3.Click += new System.EventHandler(this.picGr3_Click);
            // 
            // picGr2
            // 
            this.picGr2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGr2.Image = global::LanveRia.Properties.Resources.icon_138;
            this.picGr2.Location = new System.Drawing.Point(225, 27);
            this.picGr2.Name = "picGr2";
            this.picGr2.Size = new System.Drawing.Size(121, 33);
            this.picGr2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picGr2.TabIndex = 79;
            this.picGr2.TabStop = false;
            this.picGr2.Click += new System.EventHandler(this.picGr2_Click);
            // 
            // picGr1
            // 
            this.picGr1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGr1.Image = global::LanveRia.Properties.Resources.icon_137;
            this.picGr1.Location = new System.Drawing.Point(50, 28);
            this.picGr1.Name = "picGr1";
            this.picGr1.Size = new System.Drawing.Size(121, 33);
            this.picGr1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picGr1.TabIndex = 78;
            this.picGr1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.DodgerBlue;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(50, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(800, 1);
            this.label1.TabIndex = 77;
            // 
            // panOrder
            // 
            this.panOrder.BackColor = System.Drawing.Color.White;
            this.panOrder.Controls.Add(this.labLoading);
            this.panOrder.Controls.Add(this.dgv);
            this.panOrder.Controls.Add(this.txtCusName);
            this.panOrder.Controls.Add(this.label9);
            this.panOrder.Controls.Add(this.btnOrderCx);
            this.panOrder.Controls.Add(this.pictureBox10);
            this.panOrder.Controls.Add(this.pictureBox11);
            this.panOrder.Controls.Add(this.pictureBox12);
            this.panOrder.Controls.Add(this.label2);
            this.panOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panOrder.Location = new System.Drawing.Point(0, 0);
            this.panOrder.Name = "panOrder";
            this.panOrder.Size = new System.Drawing.Size(900, 460);
            this.panOrder.TabIndex = 5;
            // 
            // labLoading
            // 
            this.labLoading.AutoSize = true;
            this.labLoading.Location = new System.Drawing.Point(381, 174);
            this.labLoading.Name = "labLoading";
            this.labLoading.Size = new System.Drawing.Size(138, 21);
            this.labLoading.TabIndex = 108;
            this.labLoading.Text = "数据获取中。。。";
            this.labLoading.Visible = false;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeight = 40;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn12,
            this.Column2,
            this.dataGridViewTextBoxColumn13});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgv.Location = new System.Drawing.Point(40, 123);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidth = 40;
            this.dgv.RowTemplate.Height = 50;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv.Size = new System.Drawing.Size(857, 334);
            this.dgv.TabIndex = 107;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "用户名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.Frozen = true;
            this.dataGridViewTextBoxColumn14.HeaderText = "办理时间";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn14.Width = 140;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.Frozen = true;
            this.dataGridViewTextBoxColumn8.HeaderText = "金额";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.Frozen = true;
            this.dataGridViewTextBoxColumn12.HeaderText = "快递单号";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn12.Width = 180;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "订单状态";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn13
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn13.HeaderText = "发票";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn13.Width = 90;
            // 
            // txtCusName
            // 
            this.txtCusName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCusName.Location = new System.Drawing.Point(129, 78);
            this.txtCusName.Name = "txtCusName";
            this.txtCusName.Size = new System.Drawing.Size(278, 29);
            this.txtCusName.TabIndex = 106;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label9.Location = new System.Drawing.Point(47, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 21);
            this.label9.TabIndex = 105;
            this.label9.Text = "用户名称";
            // 
            // btnOrderCx
            // 
            this.btnOrderCx.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnOrderCx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrderCx.ForeColor = System.Drawing.Color.White;
            this.btnOrderCx.Location = new System.Drawing.Point(417, 74);
            this.btnOrderCx.Name = "btnOrderCx";
            this.btnOrderCx.Size = new System.Drawing.Size(104, 36);
            this.btnOrderCx.TabIndex = 104;
            this.btnOrderCx.Text = "查询";
            this.btnOrderCx.UseVisualStyleBackColor = false;
            this.btnOrderCx.Click += new System.EventHandler(this.btnOrderCx_Click);
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox10.Image = global::LanveRia.Properties.Resources.icon_140;
            this.pictureBox10.Location = new System.Drawing.Point(391, 27);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(121, 33);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox10.TabIndex = 80;
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Click += new System.EventHandler(this.picGr3_Click);
            // 
            // pictureBox11
            // 
            this.pictureBox11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox11.Image = global::LanveRia.Properties.Resources.icon_139;
            this.pictureBox11.Location = new System.Drawing.Point(216, 27);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(121, 33);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox11.TabIndex = 79;
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox12.Image = global::LanveRia.Properties.Resources.icon_136;
            this.pictureBox12.Location = new System.Drawing.Point(41, 27);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(121, 33);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox12.TabIndex = 78;
            this.pictureBox12.TabStop = false;
            this.pictureBox12.Click += new System.EventHandler(this.picGr1_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.DodgerBlue;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(40, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(820, 1);
            this.label2.TabIndex = 77;
            // 
            // panChange
            // 
            this.panChange.BackColor = System.Drawing.Color.White;
            this.panChange.Controls.Add(this.btnChangePass);
            this.panChange.Controls.Add(this.labChangeYzm);
            this.panChange.Controls.Add(this.txtChangePass2);
            this.panChange.Controls.Add(this.label7);
            this.panChange.Controls.Add(this.txtChangeTel);
            this.panChange.Controls.Add(this.label8);
            this.panChange.Controls.Add(this.txtChangePass);
            this.panChange.Controls.Add(this.txtChangeDx);
            this.panChange.Controls.Add(this.label10);
            this.panChange.Controls.Add(this.label11);
            this.panChange.Controls.Add(this.pictureBox7);
            this.panChange.Controls.Add(this.pictureBox8);
            this.panChange.Controls.Add(this.pictureBox9);
            this.panChange.Controls.Add(this.label5);
            this.panChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panChange.Location = new System.Drawing.Point(0, 0);
            this.panChange.Name = "panChange";
            this.panChange.Size = new System.Drawing.Size(900, 460);
            this.panChange.TabIndex = 6;
            // 
            // btnChangePass
            // 
            this.btnChangePass.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnChangePass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangePass.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChangePass.ForeColor = System.Drawing.Color.White;
            this.btnChangePass.Location = new System.Drawing.Point(308, 310);
            this.btnChangePass.Name = "btnChangePass";
            this.btnChangePass.Size = new System.Drawing.Size(200, 36);
            this.btnChangePass.TabIndex = 90;
            this.btnChangePass.Text = "保存";
            this.btnChangePass.UseVisualStyleBackColor = false;
            this.btnChangePass.Click += new System.EventHandler(this.btnChangePass_Click);
            // 
            // labChangeYzm
            // 
            this.labChangeYzm.AutoSize = true;
            this.labChangeYzm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labChangeYzm.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labChangeYzm.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labChangeYzm.Location = new System.Drawing.Point(545, 111);
            this.labChangeYzm.Name = "labChangeYzm";
            this.labChangeYzm.Size = new System.Drawing.Size(79, 20);
            this.labChangeYzm.TabIndex = 89;
            this.labChangeYzm.Text = "获取验证码";
            this.labChangeYzm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labChangeYzm.Click += new System.EventHandler(this.labYzm_Click);
            // 
            // txtChangePass2
            // 
            this.txtChangePass2.BackColor = System.Drawing.Color.White;
            this.txtChangePass2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtChangePass2.Location = new System.Drawing.Point(260, 245);
            this.txtChangePass2.Name = "txtChangePass2";
            this.txtChangePass2.PasswordChar = '*';
            this.txtChangePass2.Size = new System.Drawing.Size(370, 29);
            this.txtChangePass2.TabIndex = 88;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label7.Location = new System.Drawing.Point(152, 248);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 21);
            this.label7.TabIndex = 87;
            this.label7.Text = "确认新密码";
            // 
            // txtChangeTel
            // 
            this.txtChangeTel.BackColor = System.Drawing.Color.White;
            this.txtChangeTel.Enabled = false;
            this.txtChangeTel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtChangeTel.Location = new System.Drawing.Point(260, 107);
            this.txtChangeTel.Name = "txtChangeTel";
            this.txtChangeTel.ReadOnly = true;
            this.txtChangeTel.Size = new System.Drawing.Size(370, 29);
            this.txtChangeTel.TabIndex = 86;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label8.Location = new System.Drawing.Point(168, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 21);
            this.label8.TabIndex = 85;
            this.label8.Text = "手机号码";
            // 
            // txtChangePass
            // 
            this.txtChangePass.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtChangePass.Location = new System.Drawing.Point(260, 199);
            this.txtChangePass.Name = "txtChangePass";
            this.txtChangePass.PasswordChar = '*';
            this.txtChangePass.Size = new System.Drawing.Size(370, 29);
            this.txtChangePass.TabIndex = 84;
            // 
            // txtChangeDx
            // 
            this.txtChangeDx.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtChangeDx.Location = new System.Drawing.Point(260, 153);
            this.txtChangeDx.Name = "txtChangeDx";
            this.txtChangeDx.Size = new System.Drawing.Size(370, 29);
            this.txtChangeDx.TabIndex = 82;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.Location = new System.Drawing.Point(184, 203);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 21);
            this.label10.TabIndex = 83;
            this.label10.Text = "新密码";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.Location = new System.Drawing.Point(152, 157);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 21);
            this.label11.TabIndex = 81;
            this.label11.Text = "手机验证码";
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox7.Image = global::LanveRia.Properties.Resources.icon_141;
            this.pictureBox7.Location = new System.Drawing.Point(400, 28);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(121, 33);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 80;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox8.Image = global::LanveRia.Properties.Resources.icon_138;
            this.pictureBox8.Location = new System.Drawing.Point(225, 27);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(121, 33);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox8.TabIndex = 79;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += new System.EventHandler(this.picGr2_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox9.Image = global::LanveRia.Properties.Resources.icon_136;
            this.pictureBox9.Location = new System.Drawing.Point(50, 27);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(121, 33);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox9.TabIndex = 78;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Click += new System.EventHandler(this.picGr1_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.DodgerBlue;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Location = new System.Drawing.Point(50, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(800, 1);
            this.label5.TabIndex = 77;
            // 
            // UC_Center
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.panLogin);
            this.Controls.Add(this.panPassSetting);
            this.Controls.Add(this.panReSet);
            this.Controls.Add(this.panChange);
            this.Controls.Add(this.panOrder);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UC_Center";
            this.Size = new System.Drawing.Size(900, 460);
            this.panLogin.ResumeLayout(false);
            this.panLogin.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUserName)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panYzm.ResumeLayout(false);
            this.panYzm.PerformLayout();
            this.panPass.ResumeLayout(false);
            this.panPass.PerformLayout();
            this.panReSet.ResumeLayout(false);
            this.panReSet.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panPassSetting.ResumeLayout(false);
            this.panPassSetting.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panMain.ResumeLayout(false);
            this.panMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGr3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGr1)).EndInit();
            this.panOrder.ResumeLayout(false);
            this.panOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.panChange.ResumeLayout(false);
            this.panChange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
