namespace LanveRia.Main
{
    partial class UC_Yjjc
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
            this.labKey = new System.Windows.Forms.Label();
            this.labKeyJg = new System.Windows.Forms.Label();
            this.labQd = new System.Windows.Forms.Label();
            this.labQdJg = new System.Windows.Forms.Label();
            this.labKj = new System.Windows.Forms.Label();
            this.labKjJg = new System.Windows.Forms.Label();
            this.labZs = new System.Windows.Forms.Label();
            this.labZsJg = new System.Windows.Forms.Label();
            this.labYxq = new System.Windows.Forms.Label();
            this.labYxqJg = new System.Windows.Forms.Label();
            this.btnJc = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnJc);
            this.groupBox1.Controls.Add(this.labKey);
            this.groupBox1.Controls.Add(this.labKeyJg);
            this.groupBox1.Controls.Add(this.labQd);
            this.groupBox1.Controls.Add(this.labQdJg);
            this.groupBox1.Controls.Add(this.labKj);
            this.groupBox1.Controls.Add(this.labKjJg);
            this.groupBox1.Controls.Add(this.labZs);
            this.groupBox1.Controls.Add(this.labZsJg);
            this.groupBox1.Controls.Add(this.labYxq);
            this.groupBox1.Controls.Add(this.labYxqJg);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.groupBox1.Location = new System.Drawing.Point(10, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(880, 440);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "一键检测";
            // 
            // labKey
            // 
            this.labKey.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labKey.Location = new System.Drawing.Point(90, 55);
            this.labKey.Name = "labKey";
            this.labKey.Size = new System.Drawing.Size(130, 25);
            this.labKey.TabIndex = 1;
            this.labKey.Text = "KEY检测";
            // 
            // labKeyJg
            // 
            this.labKeyJg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labKeyJg.ForeColor = System.Drawing.Color.Gray;
            this.labKeyJg.Location = new System.Drawing.Point(230, 55);
            this.labKeyJg.Name = "labKeyJg";
            this.labKeyJg.Size = new System.Drawing.Size(620, 25);
            this.labKeyJg.TabIndex = 2;
            this.labKeyJg.Text = "未检测";
            // 
            // labQd
            // 
            this.labQd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labQd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labQd.Location = new System.Drawing.Point(90, 113);
            this.labQd.Name = "labQd";
            this.labQd.Size = new System.Drawing.Size(130, 25);
            this.labQd.TabIndex = 3;
            this.labQd.Text = "驱动检测";
            // 
            // labQdJg
            // 
            this.labQdJg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labQdJg.ForeColor = System.Drawing.Color.Gray;
            this.labQdJg.Location = new System.Drawing.Point(230, 113);
            this.labQdJg.Name = "labQdJg";
            this.labQdJg.Size = new System.Drawing.Size(620, 25);
            this.labQdJg.TabIndex = 4;
            this.labQdJg.Text = "未检测";
            // 
            // labKj
            // 
            this.labKj.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labKj.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labKj.Location = new System.Drawing.Point(90, 171);
            this.labKj.Name = "labKj";
            this.labKj.Size = new System.Drawing.Size(130, 25);
            this.labKj.TabIndex = 5;
            this.labKj.Text = "控件检测";
            // 
            // labKjJg
            // 
            this.labKjJg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labKjJg.ForeColor = System.Drawing.Color.Gray;
            this.labKjJg.Location = new System.Drawing.Point(230, 171);
            this.labKjJg.Name = "labKjJg";
            this.labKjJg.Size = new System.Drawing.Size(620, 25);
            this.labKjJg.TabIndex = 6;
            this.labKjJg.Text = "未检测";
            // 
            // labZs
            // 
            this.labZs.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labZs.Location = new System.Drawing.Point(90, 229);
            this.labZs.Name = "labZs";
            this.labZs.Size = new System.Drawing.Size(130, 25);
            this.labZs.TabIndex = 7;
            this.labZs.Text = "证书检测";
            // 
            // labZsJg
            // 
            this.labZsJg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZsJg.ForeColor = System.Drawing.Color.Gray;
            this.labZsJg.Location = new System.Drawing.Point(230, 229);
            this.labZsJg.Name = "labZsJg";
            this.labZsJg.Size = new System.Drawing.Size(620, 25);
            this.labZsJg.TabIndex = 8;
            this.labZsJg.Text = "未检测";
            // 
            // labYxq
            // 
            this.labYxq.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labYxq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labYxq.Location = new System.Drawing.Point(90, 287);
            this.labYxq.Name = "labYxq";
            this.labYxq.Size = new System.Drawing.Size(130, 25);
            this.labYxq.TabIndex = 9;
            this.labYxq.Text = "有效期检测";
            // 
            // labYxqJg
            // 
            this.labYxqJg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labYxqJg.ForeColor = System.Drawing.Color.Gray;
            this.labYxqJg.Location = new System.Drawing.Point(230, 287);
            this.labYxqJg.Name = "labYxqJg";
            this.labYxqJg.Size = new System.Drawing.Size(620, 25);
            this.labYxqJg.TabIndex = 10;
            this.labYxqJg.Text = "未检测";
            // 
            // btnJc
            // 
            this.btnJc.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnJc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJc.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJc.ForeColor = System.Drawing.SystemColors.Window;
            this.btnJc.Location = new System.Drawing.Point(360, 355);
            this.btnJc.Name = "btnJc";
            this.btnJc.Size = new System.Drawing.Size(160, 55);
            this.btnJc.TabIndex = 11;
            this.btnJc.Text = "开始检测";
            this.btnJc.UseVisualStyleBackColor = false;
            this.btnJc.Click += new System.EventHandler(this.btnJc_Click);
            // 
            // UC_Yjjc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UC_Yjjc";
            this.Size = new System.Drawing.Size(900, 460);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labKey;
        private System.Windows.Forms.Label labKeyJg;
        private System.Windows.Forms.Label labQd;
        private System.Windows.Forms.Label labQdJg;
        private System.Windows.Forms.Label labKj;
        private System.Windows.Forms.Label labKjJg;
        private System.Windows.Forms.Label labZs;
        private System.Windows.Forms.Label labZsJg;
        private System.Windows.Forms.Label labYxq;
        private System.Windows.Forms.Label labYxqJg;
        private System.Windows.Forms.Button btnJc;
    }
}
