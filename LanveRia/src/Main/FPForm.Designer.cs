namespace LanveRia.Main
{
    partial class FPForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labNone = new System.Windows.Forms.Label();
            this.btnKp = new System.Windows.Forms.Button();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colLx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNssbh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFphm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // labNone
            // 
            this.labNone.BackColor = System.Drawing.Color.White;
            this.labNone.ForeColor = System.Drawing.Color.Gray;
            this.labNone.Location = new System.Drawing.Point(340, 150);
            this.labNone.Name = "labNone";
            this.labNone.Size = new System.Drawing.Size(180, 25);
            this.labNone.Text = "该订单暂无发票信息";
            this.labNone.Visible = false;
            // 
            // btnKp
            // 
            this.btnKp.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnKp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKp.ForeColor = System.Drawing.Color.White;
            this.btnKp.Location = new System.Drawing.Point(350, 190);
            this.btnKp.Name = "btnKp";
            this.btnKp.Size = new System.Drawing.Size(160, 40);
            this.btnKp.Text = "申请开票";
            this.btnKp.UseVisualStyleBackColor = false;
            this.btnKp.Visible = false;
            this.btnKp.Click += new System.EventHandler(this.btnKp_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeight = 40;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLx,
            this.colMc,
            this.colNssbh,
            this.colJe,
            this.colFphm,
            this.colZt});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 50;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv.Size = new System.Drawing.Size(860, 340);
            this.dgv.TabIndex = 0;
            // 
            // colLx
            // 
            this.colLx.HeaderText = "类型";
            this.colLx.Name = "colLx";
            this.colLx.ReadOnly = true;
            this.colLx.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLx.Width = 80;
            // 
            // colMc
            // 
            this.colMc.HeaderText = "购买方名称";
            this.colMc.Name = "colMc";
            this.colMc.ReadOnly = true;
            this.colMc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMc.Width = 200;
            // 
            // colNssbh
            // 
            this.colNssbh.HeaderText = "纳税人识别号";
            this.colNssbh.Name = "colNssbh";
            this.colNssbh.ReadOnly = true;
            this.colNssbh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNssbh.Width = 200;
            // 
            // colJe
            // 
            this.colJe.HeaderText = "金额";
            this.colJe.Name = "colJe";
            this.colJe.ReadOnly = true;
            this.colJe.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colJe.Width = 100;
            // 
            // colFphm
            // 
            this.colFphm.HeaderText = "发票号码";
            this.colFphm.Name = "colFphm";
            this.colFphm.ReadOnly = true;
            this.colFphm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFphm.Width = 180;
            // 
            // colZt
            // 
            this.colZt.HeaderText = "状态";
            this.colZt.Name = "colZt";
            this.colZt.ReadOnly = true;
            this.colZt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colZt.Width = 100;
            // 
            // FPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(860, 340);
            this.Controls.Add(this.btnKp);
            this.Controls.Add(this.labNone);
            this.Controls.Add(this.dgv);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FPForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "发票信息";
            this.Shown += new System.EventHandler(this.FPForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labNone;
        private System.Windows.Forms.Button btnKp;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLx;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNssbh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJe;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFphm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZt;
    }
}
