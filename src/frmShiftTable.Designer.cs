namespace Restaurant
{
    partial class frmShiftTable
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
            this.cbopos = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboFromTable = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboToTable = new System.Windows.Forms.ComboBox();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Text = "Outlet";
            // 
            // cbopos
            // 
            this.cbopos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbopos.Location = new System.Drawing.Point(120, 20);
            this.cbopos.Name = "cbopos";
            this.cbopos.Size = new System.Drawing.Size(200, 24);
            this.cbopos.TabIndex = 0;
            this.cbopos.SelectedIndexChanged += new System.EventHandler(this.cbopos_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(20, 64);
            this.label2.Name = "label2";
            this.label2.Text = "From Table";
            // 
            // cboFromTable
            // 
            this.cboFromTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFromTable.Location = new System.Drawing.Point(120, 60);
            this.cboFromTable.Name = "cboFromTable";
            this.cboFromTable.Size = new System.Drawing.Size(200, 24);
            this.cboFromTable.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(20, 104);
            this.label3.Name = "label3";
            this.label3.Text = "To Table";
            // 
            // cboToTable
            // 
            this.cboToTable.Location = new System.Drawing.Point(120, 100);
            this.cboToTable.Name = "cboToTable";
            this.cboToTable.Size = new System.Drawing.Size(200, 24);
            this.cboToTable.TabIndex = 2;
            // 
            // btnTransfer
            // 
            this.btnTransfer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnTransfer.Location = new System.Drawing.Point(70, 145);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(118, 63);
            this.btnTransfer.TabIndex = 3;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(200, 145);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(118, 63);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmShiftTable
            // 
            this.ClientSize = new System.Drawing.Size(350, 224);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbopos);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboFromTable);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboToTable);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Name = "frmShiftTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Table Transfer";
            this.Load += new System.EventHandler(this.frmShiftTable_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1, label2, label3;
        private System.Windows.Forms.ComboBox cbopos;
        internal System.Windows.Forms.ComboBox cboFromTable, cboToTable;
        private System.Windows.Forms.Button btnTransfer, btnClose;
    }
}
