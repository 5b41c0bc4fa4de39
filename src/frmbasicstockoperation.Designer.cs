namespace Restaurant
{
    partial class frmbasicstockoperation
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
            this.cboStore = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboItem = new System.Windows.Forms.ComboBox();
            this.optReceipt = new System.Windows.Forms.RadioButton();
            this.optIssue = new System.Windows.Forms.RadioButton();
            this.optPhysical = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblQOH = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.grdTrn = new System.Windows.Forms.DataGridView();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrn)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Store";
            // 
            // cboStore
            // 
            this.cboStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStore.Location = new System.Drawing.Point(100, 12);
            this.cboStore.Name = "cboStore";
            this.cboStore.Size = new System.Drawing.Size(250, 24);
            this.cboStore.TabIndex = 0;
            this.cboStore.SelectedIndexChanged += new System.EventHandler(this.ShowStock);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Item";
            // 
            // cboItem
            // 
            this.cboItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItem.Location = new System.Drawing.Point(100, 42);
            this.cboItem.Name = "cboItem";
            this.cboItem.Size = new System.Drawing.Size(250, 24);
            this.cboItem.TabIndex = 1;
            this.cboItem.SelectedIndexChanged += new System.EventHandler(this.ShowStock);
            // 
            // optReceipt
            // 
            this.optReceipt.BackColor = System.Drawing.Color.Transparent;
            this.optReceipt.Checked = true;
            this.optReceipt.Location = new System.Drawing.Point(100, 75);
            this.optReceipt.Name = "optReceipt";
            this.optReceipt.Size = new System.Drawing.Size(85, 24);
            this.optReceipt.TabIndex = 2;
            this.optReceipt.TabStop = true;
            this.optReceipt.Text = "Receipt";
            this.optReceipt.CheckedChanged += new System.EventHandler(this.optReceipt_CheckedChanged);
            // 
            // optIssue
            // 
            this.optIssue.BackColor = System.Drawing.Color.Transparent;
            this.optIssue.Location = new System.Drawing.Point(190, 75);
            this.optIssue.Name = "optIssue";
            this.optIssue.Size = new System.Drawing.Size(70, 24);
            this.optIssue.TabIndex = 3;
            this.optIssue.Text = "Issue";
            // 
            // optPhysical
            // 
            this.optPhysical.BackColor = System.Drawing.Color.Transparent;
            this.optPhysical.Location = new System.Drawing.Point(265, 75);
            this.optPhysical.Name = "optPhysical";
            this.optPhysical.Size = new System.Drawing.Size(130, 24);
            this.optPhysical.TabIndex = 4;
            this.optPhysical.Text = "Physical Stock";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(12, 108);
            this.label3.Name = "label3";
            this.label3.Text = "Quantity";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(100, 105);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(100, 22);
            this.txtQty.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(210, 108);
            this.label4.Name = "label4";
            this.label4.Text = "Rate";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(250, 105);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(100, 22);
            this.txtRate.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(380, 15);
            this.label5.Name = "label5";
            this.label5.Text = "Stock In Hand";
            // 
            // lblQOH
            // 
            this.lblQOH.AutoSize = true;
            this.lblQOH.BackColor = System.Drawing.Color.Transparent;
            this.lblQOH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblQOH.Location = new System.Drawing.Point(490, 15);
            this.lblQOH.Name = "lblQOH";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(380, 45);
            this.label6.Name = "label6";
            this.label6.Text = "Issue Rate";
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.BackColor = System.Drawing.Color.Transparent;
            this.lblRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRate.Location = new System.Drawing.Point(490, 45);
            this.lblRate.Name = "lblRate";
            // 
            // grdTrn
            // 
            this.grdTrn.AllowUserToAddRows = false;
            this.grdTrn.AllowUserToDeleteRows = false;
            this.grdTrn.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdTrn.BackgroundColor = System.Drawing.Color.White;
            this.grdTrn.Location = new System.Drawing.Point(12, 140);
            this.grdTrn.Name = "grdTrn";
            this.grdTrn.ReadOnly = true;
            this.grdTrn.RowHeadersVisible = false;
            this.grdTrn.Size = new System.Drawing.Size(600, 260);
            this.grdTrn.TabIndex = 7;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Location = new System.Drawing.Point(12, 420);
            this.lblMsg.Name = "lblMsg";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnSave.Location = new System.Drawing.Point(403, 410);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 40);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(512, 410);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 40);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmbasicstockoperation
            // 
            this.ClientSize = new System.Drawing.Size(624, 462);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboStore);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboItem);
            this.Controls.Add(this.optReceipt);
            this.Controls.Add(this.optIssue);
            this.Controls.Add(this.optPhysical);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblQOH);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.grdTrn);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmbasicstockoperation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Inventory";
            ((System.ComponentModel.ISupportInitialize)(this.grdTrn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cboStore;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox cboItem;
        private System.Windows.Forms.RadioButton optReceipt;
        internal System.Windows.Forms.RadioButton optIssue;
        internal System.Windows.Forms.RadioButton optPhysical;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label lblQOH;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label lblRate;
        internal System.Windows.Forms.DataGridView grdTrn;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
