namespace Restaurant
{
    partial class frmTransferItemBill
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
            this.label2 = new System.Windows.Forms.Label();
            this.cboToBill = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboFromBill = new System.Windows.Forms.ComboBox();
            this.grd = new System.Windows.Forms.DataGridView();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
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
            this.cboPOS.Size = new System.Drawing.Size(200, 24);
            this.cboPOS.TabIndex = 0;
            this.cboPOS.SelectedIndexChanged += new System.EventHandler(this.fillBills);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(300, 50);
            this.label2.Name = "label2";
            this.label2.Text = "To Bill";
            // 
            // cboToBill
            // 
            this.cboToBill.Location = new System.Drawing.Point(380, 47);
            this.cboToBill.Name = "cboToBill";
            this.cboToBill.Size = new System.Drawing.Size(200, 24);
            this.cboToBill.TabIndex = 1;
                        // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(12, 50);
            this.label3.Name = "label3";
            this.label3.Text = "From Bill";
            // 
            // cboFromBill
            // 
            this.cboFromBill.Location = new System.Drawing.Point(80, 47);
            this.cboFromBill.Name = "cboFromBill";
            this.cboFromBill.Size = new System.Drawing.Size(200, 24);
            this.cboFromBill.TabIndex = 2;
            this.cboFromBill.TextChanged += new System.EventHandler(this.cboFromBill_TextChanged);
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.AllowUserToDeleteRows = false;
            this.grd.Location = new System.Drawing.Point(12, 85);
            this.grd.Name = "grd";
            this.grd.RowHeadersVisible = false;
            this.grd.Size = new System.Drawing.Size(600, 300);
            this.grd.TabIndex = 3;
            // 
            // btnTransfer
            // 
            this.btnTransfer.Location = new System.Drawing.Point(400, 390);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(103, 43);
            this.btnTransfer.TabIndex = 5;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(509, 390);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(103, 43);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmTransferItemBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 445);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.cboFromBill);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboToBill);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboPOS);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmTransferItemBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transfer Item From Bill";
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cboPOS;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox cboToBill;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox cboFromBill;
        internal System.Windows.Forms.DataGridView grd;
        private System.Windows.Forms.Button btnTransfer;
        private System.Windows.Forms.Button btnClose;
    }
}
