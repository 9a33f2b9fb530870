namespace LanveRia.Ywbl
{
    partial class ChooseBgForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseBgForm));
            this.btnBGMc = new System.Windows.Forms.Button();
            this.btnBGGz = new System.Windows.Forms.Button();
            this.btnBGFr = new System.Windows.Forms.Button();
            this.labSqbMb = new System.Windows.Forms.Label();
            this.btnJZ = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnBGMc
            // 
            this.btnBGMc.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnBGMc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBGMc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBGMc.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBGMc.ForeColor = System.Drawing.SystemColors.Window;
            this.btnBGMc.Location = new System.Drawing.Point(28, 32);
            this.btnBGMc.Name = "btnBGMc";
            this.btnBGMc.Size = new System.Drawing.Size(141, 78);
            this.btnBGMc.TabIndex = 4;
            this.btnBGMc.Text = "名称变更";
            this.btnBGMc.UseVisualStyleBackColor = false;
            this.btnBGMc.Click += new System.EventHandler(this.btnBGMc_Click);
            // 
            // btnBGGz
            // 
            this.btnBGGz.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnBGGz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBGGz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBGGz.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBGGz.ForeColor = System.Drawing.SystemColors.Window;
            this.btnBGGz.Location = new System.Drawing.Point(210, 32);
            this.btnBGGz.Name = "btnBGGz";
            this.btnBGGz.Size = new System.Drawing.Size(141, 78);
            this.btnBGGz.TabIndex = 5;
            this.btnBGGz.Text = "公章变更";
            this.btnBGGz.UseVisualStyleBackColor = false;
            this.btnBGGz.Click += new System.EventHandler(this.btnBGGz_Click);
            // 
            // btnBGFr
            // 
            this.btnBGFr.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnBGFr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBGFr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBGFr.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBGFr.ForeColor = System.Drawing.SystemColors.Window;
            this.btnBGFr.Location = new System.Drawing.Point(392, 32);
            this.btnBGFr.Name = "btnBGFr";
            this.btnBGFr.Size = new System.Drawing.Size(141, 78);
            this.btnBGFr.TabIndex = 6;
            this.btnBGFr.Text = "法人变更";
            this.btnBGFr.UseVisualStyleBackColor = false;
            this.btnBGFr.Click += new System.EventHandler(this.btnBGGz_Click);
            // 
            // labSqbMb
            // 
            this.labSqbMb.AutoSize = true;
            this.labSqbMb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labSqbMb.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labSqbMb.ForeColor = System.Drawing.Color.Red;
            this.labSqbMb.Location = new System.Drawing.Point(24, 136);
            this.labSqbMb.Name = "labSqbMb";
            this.labSqbMb.Size = new System.Drawing.Size(554, 21);
            this.labSqbMb.TabIndex = 148;
            this.labSqbMb.Text = "注意：名称变更包含公章变更和法人变更，无需再次进行公章变更或法人变更";
            // 
            // btnJZ
            // 
            this.btnJZ.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnJZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJZ.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJZ.ForeColor = System.Drawing.SystemColors.Window;
            this.btnJZ.Location = new System.Drawing.Point(574, 32);
            this.btnJZ.Name = "btnJZ";
            this.btnJZ.Size = new System.Drawing.Size(141, 78);
            this.btnJZ.TabIndex = 149;
            this.btnJZ.Text = "副锁加章";
            this.btnJZ.UseVisualStyleBackColor = false;
            this.btnJZ.Click += new System.EventHandler(this.btnJZ_Click);
            // 
            // ChooseBgForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(742, 174);
            this.Controls.Add(this.btnJZ);
            this.Controls.Add(this.labSqbMb);
            this.Controls.Add(this.btnBGMc);
            this.Controls.Add(this.btnBGGz);
            this.Controls.Add(this.btnBGFr);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseBgForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择变更类型";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnBGMc;
        private System.Windows.Forms.Button btnBGGz;
        private System.Windows.Forms.Button btnBGFr;
        private System.Windows.Forms.Label labSqbMb;
        private System.Windows.Forms.Button btnJZ;
    }
}
