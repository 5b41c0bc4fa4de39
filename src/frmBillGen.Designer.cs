namespace Restaurant
{
    partial class frmBillGen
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
            this.cbotable = new System.Windows.Forms.ComboBox();
            this.lblTable = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblsteward = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPax = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblGuestID = new System.Windows.Forms.Label();
            this.lblNameHd = new System.Windows.Forms.Label();
            this.lblGuestPhoneHd = new System.Windows.Forms.Label();
            this.lbladdhd = new System.Windows.Forms.Label();
            this.AddLine2 = new System.Windows.Forms.Label();
            this.lblNC = new System.Windows.Forms.Label();
            this.grd = new System.Windows.Forms.DataGridView();
            this.grdTotal = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Table";
            // 
            // cbotable
            // 
            this.cbotable.Location = new System.Drawing.Point(80, 12);
            this.cbotable.Name = "cbotable";
            this.cbotable.Size = new System.Drawing.Size(120, 24);
            this.cbotable.TabIndex = 0;
            this.cbotable.TextChanged += new System.EventHandler(this.cbotable_TextChanged);
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.BackColor = System.Drawing.Color.Transparent;
            this.lblTable.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTable.Location = new System.Drawing.Point(215, 14);
            this.lblTable.Name = "lblTable";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Text = "Steward";
            // 
            // lblsteward
            // 
            this.lblsteward.AutoSize = true;
            this.lblsteward.BackColor = System.Drawing.Color.Transparent;
            this.lblsteward.Location = new System.Drawing.Point(80, 48);
            this.lblsteward.Name = "lblsteward";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(300, 48);
            this.label3.Name = "label3";
            this.label3.Text = "Pax";
            // 
            // lblPax
            // 
            this.lblPax.AutoSize = true;
            this.lblPax.BackColor = System.Drawing.Color.Transparent;
            this.lblPax.Location = new System.Drawing.Point(340, 48);
            this.lblPax.Name = "lblPax";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(420, 15);
            this.label4.Name = "label4";
            this.label4.Text = "Guest";
            // 
            // lblGuestID
            // 
            this.lblGuestID.AutoSize = true;
            this.lblGuestID.BackColor = System.Drawing.Color.Transparent;
            this.lblGuestID.Location = new System.Drawing.Point(480, 15);
            this.lblGuestID.Name = "lblGuestID";
            // 
            // lblNameHd
            // 
            this.lblNameHd.AutoSize = true;
            this.lblNameHd.BackColor = System.Drawing.Color.Transparent;
            this.lblNameHd.Location = new System.Drawing.Point(530, 15);
            this.lblNameHd.Name = "lblNameHd";
            // 
            // lblGuestPhoneHd
            // 
            this.lblGuestPhoneHd.AutoSize = true;
            this.lblGuestPhoneHd.BackColor = System.Drawing.Color.Transparent;
            this.lblGuestPhoneHd.Location = new System.Drawing.Point(480, 35);
            this.lblGuestPhoneHd.Name = "lblGuestPhoneHd";
            // 
            // lbladdhd
            // 
            this.lbladdhd.AutoSize = true;
            this.lbladdhd.BackColor = System.Drawing.Color.Transparent;
            this.lbladdhd.Location = new System.Drawing.Point(480, 55);
            this.lbladdhd.Name = "lbladdhd";
            // 
            // AddLine2
            // 
            this.AddLine2.AutoSize = true;
            this.AddLine2.BackColor = System.Drawing.Color.Transparent;
            this.AddLine2.Location = new System.Drawing.Point(480, 75);
            this.AddLine2.Name = "AddLine2";
            // 
            // lblNC
            // 
            this.lblNC.AutoSize = true;
            this.lblNC.BackColor = System.Drawing.Color.Transparent;
            this.lblNC.ForeColor = System.Drawing.Color.Brown;
            this.lblNC.Location = new System.Drawing.Point(300, 15);
            this.lblNC.Name = "lblNC";
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.AllowUserToDeleteRows = false;
            this.grd.ColumnCount = 23;
            this.grd.Location = new System.Drawing.Point(12, 100);
            this.grd.Name = "grd";
            this.grd.ReadOnly = true;
            this.grd.RowHeadersVisible = false;
            this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd.Size = new System.Drawing.Size(520, 400);
            this.grd.TabIndex = 1;
            // 
            // grdTotal
            // 
            this.grdTotal.AllowUserToAddRows = false;
            this.grdTotal.ColumnCount = 2;
            this.grdTotal.ColumnHeadersVisible = false;
            this.grdTotal.Location = new System.Drawing.Point(545, 100);
            this.grdTotal.Name = "grdTotal";
            this.grdTotal.ReadOnly = true;
            this.grdTotal.RowHeadersVisible = false;
            this.grdTotal.Size = new System.Drawing.Size(230, 250);
            this.grdTotal.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(545, 400);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 50);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Bill";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(665, 400);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 50);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBillGen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 515);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grdTotal);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.lblNC);
            this.Controls.Add(this.AddLine2);
            this.Controls.Add(this.lbladdhd);
            this.Controls.Add(this.lblGuestPhoneHd);
            this.Controls.Add(this.lblNameHd);
            this.Controls.Add(this.lblGuestID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblPax);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblsteward);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.cbotable);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmBillGen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bill Generation";
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbotable;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblsteward;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPax;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblGuestID;
        private System.Windows.Forms.Label lblNameHd;
        private System.Windows.Forms.Label lblGuestPhoneHd;
        private System.Windows.Forms.Label lbladdhd;
        private System.Windows.Forms.Label AddLine2;
        private System.Windows.Forms.DataGridView grd;
        internal System.Windows.Forms.DataGridView grdTotal;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
