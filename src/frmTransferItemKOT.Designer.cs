namespace Restaurant
{
    partial class frmTransferItemKOT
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
            this.lblOutlet = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboFromTable = new System.Windows.Forms.ComboBox();
            this.grd = new System.Windows.Forms.DataGridView();
            this.Sel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.cboToTable = new System.Windows.Forms.ComboBox();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOutlet
            // 
            this.lblOutlet.BackColor = System.Drawing.Color.Transparent;
            this.lblOutlet.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblOutlet.Location = new System.Drawing.Point(8, 10);
            this.lblOutlet.Name = "lblOutlet";
            this.lblOutlet.Size = new System.Drawing.Size(300, 22);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 44);
            this.label1.Name = "label1";
            this.label1.Text = "From Table";
            // 
            // cboFromTable
            // 
            this.cboFromTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFromTable.Location = new System.Drawing.Point(100, 40);
            this.cboFromTable.Name = "cboFromTable";
            this.cboFromTable.Size = new System.Drawing.Size(150, 24);
            this.cboFromTable.TabIndex = 0;
            this.cboFromTable.SelectedIndexChanged += new System.EventHandler(this.cboFromTable_SelectedIndexChanged);
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.AllowUserToDeleteRows = false;
            this.grd.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sel,
            this.OrderNo,
            this.SNo,
            this.Item,
            this.Qty});
            this.grd.Location = new System.Drawing.Point(8, 72);
            this.grd.Name = "grd";
            this.grd.RowHeadersVisible = false;
            this.grd.RowTemplate.Height = 27;
            this.grd.Size = new System.Drawing.Size(520, 330);
            this.grd.TabIndex = 1;
            // 
            // Sel
            // 
            this.Sel.HeaderText = "Move";
            this.Sel.Name = "Sel";
            this.Sel.Width = 50;
            // 
            // OrderNo
            // 
            this.OrderNo.HeaderText = "KOT No.";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.ReadOnly = true;
            this.OrderNo.Width = 90;
            // 
            // SNo
            // 
            this.SNo.HeaderText = "SNo.";
            this.SNo.Name = "SNo";
            this.SNo.ReadOnly = true;
            this.SNo.Width = 50;
            // 
            // Item
            // 
            this.Item.HeaderText = "Item";
            this.Item.Name = "Item";
            this.Item.ReadOnly = true;
            this.Item.Width = 250;
            // 
            // Qty
            // 
            this.Qty.HeaderText = "Qty";
            this.Qty.Name = "Qty";
            this.Qty.ReadOnly = true;
            this.Qty.Width = 60;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(8, 416);
            this.label2.Name = "label2";
            this.label2.Text = "To Table";
            // 
            // cboToTable
            // 
            this.cboToTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboToTable.Location = new System.Drawing.Point(100, 412);
            this.cboToTable.Name = "cboToTable";
            this.cboToTable.Size = new System.Drawing.Size(150, 24);
            this.cboToTable.TabIndex = 2;
            // 
            // btnTransfer
            // 
            this.btnTransfer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnTransfer.Location = new System.Drawing.Point(280, 410);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(118, 63);
            this.btnTransfer.TabIndex = 3;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(410, 410);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(118, 63);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmTransferItemKOT
            // 
            this.ClientSize = new System.Drawing.Size(536, 484);
            this.Controls.Add(this.lblOutlet);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboFromTable);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboToTable);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Name = "frmTransferItemKOT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transfer Item from KOT";
            this.Load += new System.EventHandler(this.frmTransferItemKOT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblOutlet, label1, label2;
        internal System.Windows.Forms.ComboBox cboFromTable, cboToTable;
        internal System.Windows.Forms.DataGridView grd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Sel;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo, SNo, Item, Qty;
        private System.Windows.Forms.Button btnTransfer, btnClose;
    }
}
