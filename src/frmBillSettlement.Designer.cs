namespace Restaurant
{
    partial class frmBillSettlement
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
            this.cboSettPOS = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboSettBillNo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSettle = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpSettDate = new System.Windows.Forms.DateTimePicker();
            this.grdSett = new System.Windows.Forms.DataGridView();
            this.tabCancel = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpCancelDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.tabUndo = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpundo = new System.Windows.Forms.DateTimePicker();
            this.tabUndoSett = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpundosettlement = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabSettle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSett)).BeginInit();
            this.tabCancel.SuspendLayout();
            this.tabUndo.SuspendLayout();
            this.tabUndoSett.SuspendLayout();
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
            // cboSettPOS
            // 
            this.cboSettPOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettPOS.Location = new System.Drawing.Point(80, 12);
            this.cboSettPOS.Name = "cboSettPOS";
            this.cboSettPOS.Size = new System.Drawing.Size(200, 24);
            this.cboSettPOS.TabIndex = 0;
            this.cboSettPOS.SelectedIndexChanged += new System.EventHandler(this.fillBills);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Text = "Bill No";
            // 
            // cboSettBillNo
            // 
            this.cboSettBillNo.Location = new System.Drawing.Point(80, 45);
            this.cboSettBillNo.Name = "cboSettBillNo";
            this.cboSettBillNo.Size = new System.Drawing.Size(200, 24);
            this.cboSettBillNo.TabIndex = 1;
            this.cboSettBillNo.TextChanged += new System.EventHandler(this.cboSettBillNo_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(300, 48);
            this.label3.Name = "label3";
            this.label3.Text = "Amount";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblAmount.Location = new System.Drawing.Point(370, 46);
            this.lblAmount.Name = "lblAmount";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSettle);
            this.tabControl1.Controls.Add(this.tabCancel);
            this.tabControl1.Controls.Add(this.tabUndo);
            this.tabControl1.Controls.Add(this.tabUndoSett);
            this.tabControl1.Location = new System.Drawing.Point(12, 80);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(500, 270);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.fillBills);
            // 
            // tabSettle
            // 
            this.tabSettle.Controls.Add(this.label4);
            this.tabSettle.Controls.Add(this.dtpSettDate);
            this.tabSettle.Controls.Add(this.grdSett);
            this.tabSettle.Name = "tabSettle";
            this.tabSettle.Tag = "B";
            this.tabSettle.Text = "Settlement";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 13);
            this.label4.Name = "label4";
            this.label4.Text = "Date";
            // 
            // dtpSettDate
            // 
            this.dtpSettDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSettDate.Location = new System.Drawing.Point(70, 10);
            this.dtpSettDate.Name = "dtpSettDate";
            this.dtpSettDate.Size = new System.Drawing.Size(125, 22);
            this.dtpSettDate.TabIndex = 0;
            this.dtpSettDate.ValueChanged += new System.EventHandler(this.fillBills);
            // 
            // grdSett
            // 
            this.grdSett.AllowUserToAddRows = false;
            this.grdSett.AllowUserToDeleteRows = false;
            this.grdSett.Location = new System.Drawing.Point(10, 45);
            this.grdSett.Name = "grdSett";
            this.grdSett.RowHeadersVisible = false;
            this.grdSett.Size = new System.Drawing.Size(470, 185);
            this.grdSett.TabIndex = 1;
            // 
            // tabCancel
            // 
            this.tabCancel.Controls.Add(this.label5);
            this.tabCancel.Controls.Add(this.dtpCancelDate);
            this.tabCancel.Controls.Add(this.label6);
            this.tabCancel.Controls.Add(this.txtReason);
            this.tabCancel.Name = "tabCancel";
            this.tabCancel.Tag = "B";
            this.tabCancel.Text = "Cancellation";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 13);
            this.label5.Name = "label5";
            this.label5.Text = "Date";
            // 
            // dtpCancelDate
            // 
            this.dtpCancelDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpCancelDate.Location = new System.Drawing.Point(70, 10);
            this.dtpCancelDate.Name = "dtpCancelDate";
            this.dtpCancelDate.Size = new System.Drawing.Size(125, 22);
            this.dtpCancelDate.TabIndex = 0;
            this.dtpCancelDate.ValueChanged += new System.EventHandler(this.fillBills);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Brown;
            this.label6.Location = new System.Drawing.Point(10, 50);
            this.label6.Name = "label6";
            this.label6.Text = "Reason";
            // 
            // txtReason
            // 
            this.txtReason.Location = new System.Drawing.Point(70, 47);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(400, 22);
            this.txtReason.TabIndex = 1;
            // 
            // tabUndo
            // 
            this.tabUndo.Controls.Add(this.label7);
            this.tabUndo.Controls.Add(this.dtpundo);
            this.tabUndo.Name = "tabUndo";
            this.tabUndo.Tag = "C";
            this.tabUndo.Text = "Undo";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 13);
            this.label7.Name = "label7";
            this.label7.Text = "Date";
            // 
            // dtpundo
            // 
            this.dtpundo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpundo.Location = new System.Drawing.Point(70, 10);
            this.dtpundo.Name = "dtpundo";
            this.dtpundo.Size = new System.Drawing.Size(125, 22);
            this.dtpundo.TabIndex = 0;
            this.dtpundo.ValueChanged += new System.EventHandler(this.fillBills);
            // 
            // tabUndoSett
            // 
            this.tabUndoSett.Controls.Add(this.label8);
            this.tabUndoSett.Controls.Add(this.dtpundosettlement);
            this.tabUndoSett.Name = "tabUndoSett";
            this.tabUndoSett.Tag = "P";
            this.tabUndoSett.Text = "Undo Settlement";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 13);
            this.label8.Name = "label8";
            this.label8.Text = "Date";
            // 
            // dtpundosettlement
            // 
            this.dtpundosettlement.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpundosettlement.Location = new System.Drawing.Point(70, 10);
            this.dtpundosettlement.Name = "dtpundosettlement";
            this.dtpundosettlement.Size = new System.Drawing.Size(125, 22);
            this.dtpundosettlement.TabIndex = 0;
            this.dtpundosettlement.ValueChanged += new System.EventHandler(this.fillBills);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(300, 360);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(103, 43);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(409, 360);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(103, 43);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBillSettlement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 415);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboSettBillNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboSettPOS);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmBillSettlement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bill Settlement";
            this.tabControl1.ResumeLayout(false);
            this.tabSettle.ResumeLayout(false);
            this.tabSettle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSett)).EndInit();
            this.tabCancel.ResumeLayout(false);
            this.tabCancel.PerformLayout();
            this.tabUndo.ResumeLayout(false);
            this.tabUndo.PerformLayout();
            this.tabUndoSett.ResumeLayout(false);
            this.tabUndoSett.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cboSettPOS;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cboSettBillNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblAmount;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSettle;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.DateTimePicker dtpSettDate;
        internal System.Windows.Forms.DataGridView grdSett;
        private System.Windows.Forms.TabPage tabCancel;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DateTimePicker dtpCancelDate;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txtReason;
        private System.Windows.Forms.TabPage tabUndo;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.DateTimePicker dtpundo;
        private System.Windows.Forms.TabPage tabUndoSett;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.DateTimePicker dtpundosettlement;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
    }
}
