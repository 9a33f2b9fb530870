namespace LanveRia.Ywbl
{
    partial class ChooseBFForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseBFForm));
            this.btnCert = new System.Windows.Forms.Button();
            this.btnSeal = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCert
            // 
            this.btnCert.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnCert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCert.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCert.ForeColor = System.Drawing.SystemColors.Window;
            this.btnCert.Location = new System.Drawing.Point(121, 38);
            this.btnCert.Name = "btnCert";
            this.btnCert.Size = new System.Drawing.Size(161, 78);
            this.btnCert.TabIndex = 6;
            this.btnCert.Text = "证书补发";
            this.btnCert.UseVisualStyleBackColor = false;
            this.btnCert.Click += new System.EventHandler(this.btnCert_Click);
            // 
            // btnSeal
            // 
            this.btnSeal.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSeal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeal.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSeal.ForeColor = System.Drawing.SystemColors.Window;
            this.btnSeal.Location = new System.Drawing.Point(321, 38);
            this.btnSeal.Name = "btnSeal";
            this.btnSeal.Size = new System.Drawing.Size(161, 78);
            this.btnSeal.TabIndex = 7;
            this.btnSeal.Text = "签章补发";
            this.btnSeal.UseVisualStyleBackColor = false;
            this.btnSeal.Click += new System.EventHandler(this.btnSeal_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(57, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(488, 21);
            this.label1.TabIndex = 8;
            this.label1.Text = "该功能仅限CFCA技术人员使用，如需使用请联系QQ：4001234567";
            // 
            // ChooseBFForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(603, 174);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCert);
            this.Controls.Add(this.btnSeal);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseBFForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择补发类型";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCert;
        private System.Windows.Forms.Button btnSeal;
        private System.Windows.Forms.Label label1;
    }
}
