namespace LanveRia.Main
{
    partial class UC_Jyxt
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.WebBrowser wbJyxt;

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
            this.wbJyxt = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbJyxt
            // 
            this.wbJyxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbJyxt.IsWebBrowserContextMenuEnabled = false;
            this.wbJyxt.Location = new System.Drawing.Point(0, 0);
            this.wbJyxt.Margin = new System.Windows.Forms.Padding(0);
            this.wbJyxt.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbJyxt.Name = "wbJyxt";
            this.wbJyxt.ScrollBarsEnabled = false;
            this.wbJyxt.Size = new System.Drawing.Size(900, 460);
            this.wbJyxt.TabIndex = 1;
            // 
            // UC_Jyxt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wbJyxt);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UC_Jyxt";
            this.Size = new System.Drawing.Size(900, 460);
            this.ResumeLayout(false);
        }
    }
}
