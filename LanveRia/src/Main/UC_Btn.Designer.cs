namespace LanveRia.Main
{
    partial class UC_Btn
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBF = new System.Windows.Forms.Button();
            this.btnBh = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDefer = new System.Windows.Forms.Button();
            this.btnHS = new System.Windows.Forms.Button();
            this.btnBG = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBF);
            this.groupBox1.Controls.Add(this.btnBh);
            this.groupBox1.Controls.Add(this.btnNew);
            this.groupBox1.Controls.Add(this.btnDefer);
            this.groupBox1.Controls.Add(this.btnHS);
            this.groupBox1.Controls.Add(this.btnBG);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.groupBox1.Location = new System.Drawing.Point(10, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(880, 153);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "业务办理";
            // 
            // btnBF
            // 
            this.btnBF.AutoSize = true;
            this.btnBF.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnBF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBF.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBF.ForeColor = System.Drawing.SystemColors.Window;
            this.btnBF.Location = new System.Drawing.Point(453, 47);
            this.btnBF.Name = "btnBF";
            this.btnBF.Size = new System.Drawing.Size(119, 63);
            this.btnBF.TabIndex = 7;
            this.btnBF.Text = "CA补发";
            this.btnBF.UseVisualStyleBackColor = false;
            this.btnBF.Click += new System.EventHandler(this.btnBF_Click);
            // 
            // btnBh
            // 
            this.btnBh.AutoSize = true;
            this.btnBh.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnBh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBh.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBh.ForeColor = System.Drawing.SystemColors.Window;
            this.btnBh.Location = new System.Drawing.Point(741, 47);
            this.btnBh.Name = "btnBh";
            this.btnBh.Size = new System.Drawing.Size(119, 63);
            this.btnBh.TabIndex = 6;
            this.btnBh.Text = "办理保函";
            this.btnBh.UseVisualStyleBackColor = false;
            this.btnBh.Click += new System.EventHandler(this.btnBh_Click);
            // 
            // btnNew
            // 
            this.btnNew.AutoSize = true;
            this.btnNew.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNew.ForeColor = System.Drawing.SystemColors.Window;
            this.btnNew.Location = new System.Drawing.Point(21, 47);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(119, 63);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = " CA新办";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDefer
            // 
            this.btnDefer.AutoSize = true;
            this.btnDefer.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDefer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDefer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefer.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDefer.ForeColor = System.Drawing.SystemColors.Window;
            this.btnDefer.Location = new System.Drawing.Point(165, 47);
            this.btnDefer.Name = "btnDefer";
            this.btnDefer.Size = new System.Drawing.Size(119, 63);
            this.btnDefer.TabIndex = 2;
            this.btnDefer.Text = " CA延期";
            this.btnDefer.UseVisualStyleBackColor = false;
            this.btnDefer.Click += new System.EventHandler(this.btnDefer_Click);
            // 
            // btnHS
            // 
            this.btnHS.AutoSize = true;
            this.btnHS.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnHS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHS.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnHS.ForeColor = System.Drawing.SystemColors.Window;
            this.btnHS.Location = new System.Drawing.Point(597, 47);
            this.btnHS.Name = "btnHS";
            this.btnHS.Size = new System.Drawing.Size(119, 63);
            this.btnHS.TabIndex = 4;
            this.btnHS.Text = "换锁申请";
            this.btnHS.UseVisualStyleBackColor = false;
            this.btnHS.Click += new System.EventHandler(this.btnHS_Click);
            // 
            // btnBG
            // 
            this.btnBG.AutoSize = true;
            this.btnBG.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnBG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBG.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBG.ForeColor = System.Drawing.SystemColors.Window;
            this.btnBG.Location = new System.Drawing.Point(309, 47);
            this.btnBG.Name = "btnBG";
            this.btnBG.Size = new System.Drawing.Size(119, 63);
            this.btnBG.TabIndex = 3;
            this.btnBG.Text = "CA变更";
            this.btnBG.UseVisualStyleBackColor = false;
            this.btnBG.Click += new System.EventHandler(this.btnBG_Click);
            // 
            // UC_Btn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_Btn";
            this.Size = new System.Drawing.Size(900, 160);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDefer;
        private System.Windows.Forms.Button btnHS;
        private System.Windows.Forms.Button btnBG;
        private System.Windows.Forms.Button btnBh;
        private System.Windows.Forms.Button btnBF;
    }
}
