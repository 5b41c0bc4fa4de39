namespace Restaurant
{
    partial class frmSaleView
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
            this.label1 = new System.Windows.Forms.Label();
            this.cboPOS = new System.Windows.Forms.ComboBox();
            this.grdBill = new System.Windows.Forms.DataGridView();
            this.grdLine = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLine)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Outlet";
            // 
            // cboPOS
            // 
            this.cboPOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPOS.Location = new System.Drawing.Point(80, 12);
            this.cboPOS.Name = "cboPOS";
            this.cboPOS.Size = new System.Drawing.Size(250, 24);
            this.cboPOS.TabIndex = 0;
            this.cboPOS.SelectedIndexChanged += new System.EventHandler(this.cboPOS_SelectedIndexChanged);
            // 
            // grdBill
            // 
            this.grdBill.AllowUserToAddRows = false;
            this.grdBill.AllowUserToDeleteRows = false;
            this.grdBill.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdBill.BackgroundColor = System.Drawing.Color.White;
            this.grdBill.Location = new System.Drawing.Point(12, 45);
            this.grdBill.MultiSelect = false;
            this.grdBill.Name = "grdBill";
            this.grdBill.ReadOnly = true;
            this.grdBill.RowHeadersVisible = false;
            this.grdBill.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdBill.Size = new System.Drawing.Size(400, 380);
            this.grdBill.TabIndex = 1;
            this.grdBill.SelectionChanged += new System.EventHandler(this.grdBill_SelectionChanged);
            // 
            // grdLine
            // 
            this.grdLine.AllowUserToAddRows = false;
            this.grdLine.AllowUserToDeleteRows = false;
            this.grdLine.AutoGenerateColumns = false;
            this.grdLine.BackgroundColor = System.Drawing.Color.White;
            this.grdLine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colItem, this.colQty, this.colRate, this.colAmount });
            this.grdLine.Location = new System.Drawing.Point(422, 45);
            this.grdLine.Name = "grdLine";
            this.grdLine.ReadOnly = true;
            this.grdLine.RowHeadersVisible = false;
            this.grdLine.Size = new System.Drawing.Size(450, 380);
            this.grdLine.TabIndex = 2;
            // 
            // colItem
            // 
            this.colItem.DataPropertyName = "Item_Desc";
            this.colItem.HeaderText = "Item";
            this.colItem.Name = "colItem";
            this.colItem.Width = 200;
            // 
            // colQty
            // 
            this.colQty.DataPropertyName = "ITEM_QTY";
            this.colQty.HeaderText = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.Width = 60;
            // 
            // colRate
            // 
            this.colRate.DataPropertyName = "ITEM_RATE";
            this.colRate.HeaderText = "Rate";
            this.colRate.Name = "colRate";
            this.colRate.Width = 80;
            // 
            // colAmount
            // 
            this.colAmount.DataPropertyName = "Amount";
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Width = 90;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(772, 435);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 40);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSaleView
            // 
            this.ClientSize = new System.Drawing.Size(884, 488);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboPOS);
            this.Controls.Add(this.grdBill);
            this.Controls.Add(this.grdLine);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaleView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sale View";
            ((System.ComponentModel.ISupportInitialize)(this.grdBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cboPOS;
        internal System.Windows.Forms.DataGridView grdBill;
        internal System.Windows.Forms.DataGridView grdLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.Button btnClose;
    }
}
