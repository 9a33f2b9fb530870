namespace LanveRia.Ywbl
{
    partial class DeferApplyBlForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeferApplyBlForm));
            this.panLoading = new System.Windows.Forms.Panel();
            this.panKeySeal = new System.Windows.Forms.Panel();
            this.labSealName3 = new System.Windows.Forms.Label();
            this.labSeal103 = new System.Windows.Forms.Label();
            this.labSealName2 = new System.Windows.Forms.Label();
            this.labSealName1 = new System.Windows.Forms.Label();
            this.labSeal102 = new System.Windows.Forms.Label();
            this.picSeal103 = new System.Windows.Forms.PictureBox();
            this.picSeal102 = new System.Windows.Forms.PictureBox();
            this.labSeal101 = new System.Windows.Forms.Label();
            this.picSeal101 = new System.Windows.Forms.PictureBox();
            this.labLoading = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.panLoading.SuspendLayout();
            this.panKeySeal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal101)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // panLoading
            // 
            this.panLoading.BackColor = System.Drawing.Color.White;
            this.panLoading.Controls.Add(this.panKeySeal);
            this.panLoading.Controls.Add(this.labLoading);
            this.panLoading.Controls.Add(this.picLoading);
            this.panLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLoading.Location = new System.Drawing.Point(0, 0);
            this.panLoading.Name = "panLoading";
            this.panLoading.Size = new System.Drawing.Size(1024, 668);
            this.panLoading.TabIndex = 31;
            // 
            // panKeySeal
            // 
            this.panKeySeal.Controls.Add(this.labSealName3);
            this.panKeySeal.Controls.Add(this.labSeal103);
            this.panKeySeal.Controls.Add(this.labSealName2);
            this.panKeySeal.Controls.Add(this.labSealName1);
            this.panKeySeal.Controls.Add(this.labSeal102);
            this.panKeySeal.Controls.Add(this.picSeal103);
            this.panKeySeal.Controls.Add(this.picSeal102);
            this.panKeySeal.Controls.Add(this.labSeal101);
            this.panKeySeal.Controls.Add(this.picSeal101);
            this.panKeySeal.Location = new System.Drawing.Point(12, 12);
            this.panKeySeal.Name = "panKeySeal";
            this.panKeySeal.Size = new System.Drawing.Size(237, 644);
            this.panKeySeal.TabIndex = 127;
            this.panKeySeal.Visible = false;
            // 
            // labSealName3
            // 
            this.labSealName3.AutoSize = true;
            this.labSealName3.Location = new System.Drawing.Point(28, 431);
            this.labSealName3.Name = "labSealName3";
            this.labSealName3.Size = new System.Drawing.Size(122, 21);
            this.labSealName3.TabIndex = 154;
            this.labSealName3.Text = "法定代表人签名";
            // 
            // labSeal103
            // 
            this.labSeal103.AutoSize = true;
            this.labSeal103.Location = new System.Drawing.Point(167, 434);
            this.labSeal103.Name = "labSeal103";
            this.labSeal103.Size = new System.Drawing.Size(19, 21);
            this.labSeal103.TabIndex = 157;
            this.labSeal103.Text = "3";
            this.labSeal103.Visible = false;
            // 
            // labSealName2
            // 
            this.labSealName2.AutoSize = true;
            this.labSealName2.Location = new System.Drawing.Point(45, 219);
            this.labSealName2.Name = "labSealName2";
            this.labSealName2.Size = new System.Drawing.Size(122, 21);
            this.labSealName2.TabIndex = 153;
            this.labSealName2.Text = "法定代表人印鉴";
            // 
            // labSealName1
            // 
            this.labSealName1.AutoSize = true;
            this.labSealName1.Location = new System.Drawing.Point(45, 9);
            this.labSealName1.Name = "labSealName1";
            this.labSealName1.Size = new System.Drawing.Size(122, 21);
            this.labSealName1.TabIndex = 152;
            this.labSealName1.Text = "法定代表人公章";
            // 
            // labSeal102
            // 
            this.labSeal102.AutoSize = true;
            this.labSeal102.Location = new System.Drawing.Point(177, 219);
            this.labSeal102.Name = "labSeal102";
            this.labSeal102.Size = new System.Drawing.Size(19, 21);
            this.labSeal102.TabIndex = 156;
            this.labSeal102.Text = "2";
            this.labSeal102.Visible = false;
            // 
            // picSeal103
            // 
            this.picSeal103.Location = new System.Drawing.Point(17, 458);
            this.picSeal103.Name = "picSeal103";
            this.picSeal103.Size = new System.Drawing.Size(180, 180);
            this.picSeal103.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSeal103.TabIndex = 151;
            this.picSeal103.TabStop = false;
            // 
            // picSeal102
            // 
            this.picSeal102.Location = new System.Drawing.Point(19, 244);
            this.picSeal102.Name = "picSeal102";
            this.picSeal102.Size = new System.Drawing.Size(180, 180);
            this.picSeal102.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSeal102.TabIndex = 150;
            this.picSeal102.TabStop = false;
            // 
            // labSeal101
            // 
            this.labSeal101.AutoSize = true;
            this.labSeal101.Location = new System.Drawing.Point(195, 9);
            this.labSeal101.Name = "labSeal101";
            this.labSeal101.Size = new System.Drawing.Size(19, 21);
            this.labSeal101.TabIndex = 155;
            this.labSeal101.Text = "1";
            this.labSeal101.Visible = false;
            // 
            // picSeal101
            // 
            this.picSeal101.Location = new System.Drawing.Point(19, 33);
            this.picSeal101.Name = "picSeal101";
            this.picSeal101.Size = new System.Drawing.Size(180, 180);
            this.picSeal101.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSeal101.TabIndex = 149;
            this.picSeal101.TabStop = false;
            // 
            // labLoading
            // 
            this.labLoading.Font = new System.Drawing.Font("微软雅黑", 21F);
            this.labLoading.Location = new System.Drawing.Point(25, 535);
            this.labLoading.Name = "labLoading";
            this.labLoading.Size = new System.Drawing.Size(974, 36);
            this.labLoading.TabIndex = 3;
            this.labLoading.Text = "处理中，请稍后。。。";
            this.labLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picLoading
            // 
            this.picLoading.Image = global::LanveRia.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(330, 153);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(350, 350);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLoading.TabIndex = 2;
            this.picLoading.TabStop = false;
            // 
            // DeferApplyBlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 668);
            this.Controls.Add(this.panLoading);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeferApplyBlForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CA延期";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeferApplyBlForm_FormClosing);
            this.Shown += new System.EventHandler(this.DeferApplyBlForm_Shown);
            this.panLoading.ResumeLayout(false);
            this.panKeySeal.ResumeLayout(false);
            this.panKeySeal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeal101)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panLoading;
        private System.Windows.Forms.Label labLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Panel panKeySeal;
        private System.Windows.Forms.Label labSealName3;
        private System.Windows.Forms.Label labSeal103;
        private System.Windows.Forms.Label labSealName2;
        private System.Windows.Forms.Label labSealName1;
        private System.Windows.Forms.Label labSeal102;
        private System.Windows.Forms.PictureBox picSeal103;
        private System.Windows.Forms.PictureBox picSeal102;
        private System.Windows.Forms.Label labSeal101;
        private System.Windows.Forms.PictureBox picSeal101;
    }
}
