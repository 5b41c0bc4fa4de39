namespace Restaurant
{
    partial class frmDashboard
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
            this.components = new System.ComponentModel.Container();
            this.lblDate = new System.Windows.Forms.Label();
            this.grdSale = new System.Windows.Forms.DataGridView();
            this.grdMode = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMode)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblDate.Location = new System.Drawing.Point(12, 12);
            this.lblDate.Name = "lblDate";
            // 
            // grdSale
            // 
            this.grdSale.AllowUserToAddRows = false;
            this.grdSale.AllowUserToDeleteRows = false;
            this.grdSale.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdSale.BackgroundColor = System.Drawing.Color.White;
            this.grdSale.Location = new System.Drawing.Point(12, 40);
            this.grdSale.Name = "grdSale";
            this.grdSale.ReadOnly = true;
            this.grdSale.RowHeadersVisible = false;
            this.grdSale.Size = new System.Drawing.Size(600, 200);
            this.grdSale.TabIndex = 0;
            // 
            // grdMode
            // 
            this.grdMode.AllowUserToAddRows = false;
            this.grdMode.AllowUserToDeleteRows = false;
            this.grdMode.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdMode.BackgroundColor = System.Drawing.Color.White;
            this.grdMode.Location = new System.Drawing.Point(12, 250);
            this.grdMode.Name = "grdMode";
            this.grdMode.ReadOnly = true;
            this.grdMode.RowHeadersVisible = false;
            this.grdMode.Size = new System.Drawing.Size(600, 200);
            this.grdMode.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(512, 460);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 40);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 30000;
            this.timer1.Tick += new System.EventHandler(this.FillSale);
            // 
            // frmDashboard
            // 
            this.ClientSize = new System.Drawing.Size(624, 512);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.grdSale);
            this.Controls.Add(this.grdMode);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDashboard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Live Sale";
            this.Load += new System.EventHandler(this.FillSale);
            ((System.ComponentModel.ISupportInitialize)(this.grdSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDate;
        internal System.Windows.Forms.DataGridView grdSale;
        internal System.Windows.Forms.DataGridView grdMode;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Timer timer1;
    }
}
