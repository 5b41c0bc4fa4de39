namespace Restaurant
{
    partial class frmOrderBillMaster
    {
        private void InitializeComponent()
        {
            this.lblKotNo = new System.Windows.Forms.Label();
            this.txtKotNo = new System.Windows.Forms.TextBox();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.pnlFields.Size = new System.Drawing.Size(390, 110);
            // 
            // lblKotNo
            // 
            this.lblKotNo.AutoSize = true;
            this.lblKotNo.BackColor = System.Drawing.Color.Transparent;
            this.lblKotNo.Location = new System.Drawing.Point(435, 143);
            this.lblKotNo.Name = "lblKotNo";
            this.lblKotNo.Text = "Next KOT No";
            // 
            // txtKotNo
            // 
            this.txtKotNo.Location = new System.Drawing.Point(565, 140);
            this.txtKotNo.Name = "txtKotNo";
            this.txtKotNo.Size = new System.Drawing.Size(220, 22);
            this.txtKotNo.TabIndex = 6;
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNo.Location = new System.Drawing.Point(435, 173);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Text = "Next Bill No";
            // 
            // txtBillNo
            // 
            this.txtBillNo.Location = new System.Drawing.Point(565, 170);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(220, 22);
            this.txtBillNo.TabIndex = 7;
            // 
            // frmOrderBillMaster
            // 
            this.Controls.Add(this.lblKotNo);
            this.Controls.Add(this.txtKotNo);
            this.Controls.Add(this.lblBillNo);
            this.Controls.Add(this.txtBillNo);
            this.Name = "frmOrderBillMaster";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblKotNo;
        internal System.Windows.Forms.TextBox txtKotNo;
        private System.Windows.Forms.Label lblBillNo;
        internal System.Windows.Forms.TextBox txtBillNo;
    }
}
