namespace LanveRia.Ywbl
{
    partial class BHXTForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BHXTForm));
            this.wbJyxt = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbJyxt
            // 
            this.wbJyxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbJyxt.IsWebBrowserContextMenuEnabled = false;
            this.wbJyxt.Location = new System.Drawing.Point(0, 0);
            this.wbJyxt.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbJyxt.Name = "wbJyxt";
            this.wbJyxt.ScrollBarsEnabled = false;
            this.wbJyxt.Size = new System.Drawing.Size(900, 600);
            this.wbJyxt.TabIndex = 0;
            // 
            // BHXTForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.wbJyxt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BHXTForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保函系统";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser wbJyxt;
    }
}
