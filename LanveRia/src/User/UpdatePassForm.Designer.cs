namespace LanveRia.User
{
    partial class UpdatePassForm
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
            this.labNew1 = new System.Windows.Forms.Label();
            this.txtNew1 = new System.Windows.Forms.TextBox();
            this.labNew2 = new System.Windows.Forms.Label();
            this.txtNew2 = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labNew1
            // 
            this.labNew1.AutoSize = true;
            this.labNew1.Location = new System.Drawing.Point(86, 33);
            this.labNew1.Name = "labNew1";
            this.labNew1.Size = new System.Drawing.Size(60, 21);
            this.labNew1.Text = "新密码";
            // 
            // txtNew1
            // 
            this.txtNew1.PasswordChar = '*';
            this.txtNew1.Location = new System.Drawing.Point(150, 30);
            this.txtNew1.Name = "txtNew1";
            this.txtNew1.Size = new System.Drawing.Size(360, 29);
            // 
            // labNew2
            // 
            this.labNew2.AutoSize = true;
            this.labNew2.Location = new System.Drawing.Point(68, 83);
            this.labNew2.Name = "labNew2";
            this.labNew2.Size = new System.Drawing.Size(78, 21);
            this.labNew2.Text = "确认密码";
            // 
            // txtNew2
            // 
            this.txtNew2.PasswordChar = '*';
            this.txtNew2.Location = new System.Drawing.Point(150, 80);
            this.txtNew2.Name = "txtNew2";
            this.txtNew2.Size = new System.Drawing.Size(360, 29);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(210, 130);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(160, 40);
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // UpdatePassForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(580, 190);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtNew1);
            this.Controls.Add(this.labNew1);
            this.Controls.Add(this.txtNew2);
            this.Controls.Add(this.labNew2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdatePassForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labNew1;
        private System.Windows.Forms.TextBox txtNew1;
        private System.Windows.Forms.Label labNew2;
        private System.Windows.Forms.TextBox txtNew2;
        private System.Windows.Forms.Button btnSave;
    }
}
