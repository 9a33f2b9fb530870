namespace LanveRia.Ywbl
{
    partial class SqdForm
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
            this.panSqd = new System.Windows.Forms.Panel();
            this.picSqd = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.panSqd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSqd)).BeginInit();
            this.SuspendLayout();
            // 
            // panSqd
            // 
            this.panSqd.AutoScroll = true;
            this.panSqd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSqd.Controls.Add(this.picSqd);
            this.panSqd.Location = new System.Drawing.Point(10, 10);
            this.panSqd.Name = "panSqd";
            this.panSqd.Size = new System.Drawing.Size(830, 600);
            // 
            // picSqd
            // 
            this.picSqd.Location = new System.Drawing.Point(0, 0);
            this.picSqd.Name = "picSqd";
            this.picSqd.Size = new System.Drawing.Size(794, 1123);
            this.picSqd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(345, 625);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(160, 40);
            this.btnOk.Text = "确认使用";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // SqdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(850, 680);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panSqd);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SqdForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成申请单";
            this.Load += new System.EventHandler(this.SqdForm_Load);
            this.panSqd.ResumeLayout(false);
            this.panSqd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSqd)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panSqd;
        private System.Windows.Forms.PictureBox picSqd;
        private System.Windows.Forms.Button btnOk;
    }
}
