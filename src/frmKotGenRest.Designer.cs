namespace Restaurant
{
    partial class frmKotGenRest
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
            this.lblTable = new System.Windows.Forms.Label();
            this.cbotable = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbostw = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPax = new System.Windows.Forms.TextBox();
            this.pnlGuest = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAdd1 = new System.Windows.Forms.TextBox();
            this.txtAdd2 = new System.Windows.Forms.TextBox();
            this.pnlCat = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlItem = new System.Windows.Forms.FlowLayoutPanel();
            this.grd = new System.Windows.Forms.DataGridView();
            this.ItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Open = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlGuest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOutlet
            // 
            this.lblOutlet.BackColor = System.Drawing.Color.Transparent;
            this.lblOutlet.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblOutlet.Location = new System.Drawing.Point(8, 12);
            this.lblOutlet.Name = "lblOutlet";
            this.lblOutlet.Size = new System.Drawing.Size(230, 22);
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.BackColor = System.Drawing.Color.Transparent;
            this.lblTable.Location = new System.Drawing.Point(250, 14);
            this.lblTable.Name = "lblTable";
            this.lblTable.Text = "Table";
            // 
            // cbotable
            // 
            this.cbotable.Location = new System.Drawing.Point(300, 10);
            this.cbotable.Name = "cbotable";
            this.cbotable.Size = new System.Drawing.Size(110, 24);
            this.cbotable.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(430, 14);
            this.label2.Name = "label2";
            this.label2.Text = "Steward";
            // 
            // cbostw
            // 
            this.cbostw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbostw.Location = new System.Drawing.Point(495, 10);
            this.cbostw.Name = "cbostw";
            this.cbostw.Size = new System.Drawing.Size(180, 24);
            this.cbostw.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(695, 14);
            this.label3.Name = "label3";
            this.label3.Text = "Pax";
            // 
            // txtPax
            // 
            this.txtPax.Location = new System.Drawing.Point(735, 10);
            this.txtPax.MaxLength = 3;
            this.txtPax.Name = "txtPax";
            this.txtPax.Size = new System.Drawing.Size(60, 24);
            this.txtPax.TabIndex = 2;
            // 
            // pnlGuest
            // 
            this.pnlGuest.BackColor = System.Drawing.Color.Transparent;
            this.pnlGuest.Controls.Add(this.label4);
            this.pnlGuest.Controls.Add(this.txtPhone);
            this.pnlGuest.Controls.Add(this.label5);
            this.pnlGuest.Controls.Add(this.txtName);
            this.pnlGuest.Controls.Add(this.label6);
            this.pnlGuest.Controls.Add(this.txtAdd1);
            this.pnlGuest.Controls.Add(this.txtAdd2);
            this.pnlGuest.Location = new System.Drawing.Point(8, 40);
            this.pnlGuest.Name = "pnlGuest";
            this.pnlGuest.Size = new System.Drawing.Size(1000, 32);
            this.pnlGuest.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 6);
            this.label4.Name = "label4";
            this.label4.Text = "Phone";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(50, 3);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(120, 24);
            this.txtPhone.TabIndex = 3;
            this.txtPhone.Leave += new System.EventHandler(this.txtPhone_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(180, 6);
            this.label5.Name = "label5";
            this.label5.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(225, 3);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 24);
            this.txtName.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(415, 6);
            this.label6.Name = "label6";
            this.label6.Text = "Address";
            // 
            // txtAdd1
            // 
            this.txtAdd1.Location = new System.Drawing.Point(475, 3);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Size = new System.Drawing.Size(250, 24);
            this.txtAdd1.TabIndex = 5;
            // 
            // txtAdd2
            // 
            this.txtAdd2.Location = new System.Drawing.Point(730, 3);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Size = new System.Drawing.Size(250, 24);
            this.txtAdd2.TabIndex = 6;
            // 
            // pnlCat
            // 
            this.pnlCat.AutoScroll = true;
            this.pnlCat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlCat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlCat.Location = new System.Drawing.Point(8, 78);
            this.pnlCat.Name = "pnlCat";
            this.pnlCat.Size = new System.Drawing.Size(490, 200);
            // 
            // pnlItem
            // 
            this.pnlItem.AutoScroll = true;
            this.pnlItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlItem.Location = new System.Drawing.Point(8, 284);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(490, 392);
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemID,
            this.Item,
            this.Rate,
            this.Qty,
            this.Amount,
            this.Remark,
            this.TaxID,
            this.GrpID,
            this.Open});
            this.grd.Location = new System.Drawing.Point(505, 78);
            this.grd.Name = "grd";
            this.grd.RowHeadersVisible = false;
            this.grd.RowTemplate.Height = 27;
            this.grd.Size = new System.Drawing.Size(505, 480);
            this.grd.TabIndex = 7;
            this.grd.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellEndEdit);
            // 
            // ItemID
            // 
            this.ItemID.Name = "ItemID";
            this.ItemID.Visible = false;
            // 
            // Item
            // 
            this.Item.HeaderText = "Item";
            this.Item.Name = "Item";
            this.Item.ReadOnly = true;
            this.Item.Width = 170;
            // 
            // Rate
            // 
            this.Rate.HeaderText = "Rate";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.Width = 70;
            // 
            // Qty
            // 
            this.Qty.HeaderText = "Qty";
            this.Qty.Name = "Qty";
            this.Qty.Width = 50;
            // 
            // Amount
            // 
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 80;
            // 
            // Remark
            // 
            this.Remark.HeaderText = "Remark";
            this.Remark.Name = "Remark";
            this.Remark.Width = 130;
            // 
            // TaxID
            // 
            this.TaxID.Name = "TaxID";
            this.TaxID.Visible = false;
            // 
            // GrpID
            // 
            this.GrpID.Name = "GrpID";
            this.GrpID.Visible = false;
            // 
            // Open
            // 
            this.Open.Name = "Open";
            this.Open.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(760, 566);
            this.label7.Name = "label7";
            this.label7.Text = "Total";
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Location = new System.Drawing.Point(830, 566);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(120, 22);
            this.lblTotal.Text = "0.00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnDelete.Location = new System.Drawing.Point(505, 610);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(118, 63);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "Delete Item";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnSave.Location = new System.Drawing.Point(634, 610);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 63);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save KOT";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnClear.Location = new System.Drawing.Point(763, 610);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(118, 63);
            this.btnClear.TabIndex = 10;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(892, 610);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(118, 63);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmKotGenRest
            // 
            this.ClientSize = new System.Drawing.Size(1018, 684);
            this.Controls.Add(this.lblOutlet);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.cbotable);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbostw);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPax);
            this.Controls.Add(this.pnlGuest);
            this.Controls.Add(this.pnlCat);
            this.Controls.Add(this.pnlItem);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Name = "frmKotGenRest";
            this.Text = "KOT";
            this.Load += new System.EventHandler(this.frmKotGenRest_Load);
            this.pnlGuest.ResumeLayout(false);
            this.pnlGuest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblOutlet, lblTable, label2, label3, label4, label5, label6, label7, lblTotal;
        public System.Windows.Forms.ComboBox cbotable;
        private System.Windows.Forms.ComboBox cbostw;
        internal System.Windows.Forms.TextBox txtPax, txtPhone, txtName, txtAdd1, txtAdd2;
        private System.Windows.Forms.Panel pnlGuest;
        private System.Windows.Forms.FlowLayoutPanel pnlCat, pnlItem;
        internal System.Windows.Forms.DataGridView grd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemID, Item, Rate, Qty, Amount, Remark, TaxID, GrpID, Open;
        private System.Windows.Forms.Button btnDelete, btnSave, btnClear, btnClose;
    }
}
