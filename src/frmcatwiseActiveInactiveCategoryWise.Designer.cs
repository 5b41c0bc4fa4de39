namespace Restaurant
{
    partial class frmcatwiseActiveInactiveCategoryWise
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
            this.cboCat = new System.Windows.Forms.ComboBox();
            this.optActive = new System.Windows.Forms.RadioButton();
            this.optInactive = new System.Windows.Forms.RadioButton();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(20, 28);
            this.label1.Name = "label1";
            this.label1.Text = "Category";
            // 
            // cboCat
            // 
            this.cboCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCat.Location = new System.Drawing.Point(130, 25);
            this.cboCat.Name = "cboCat";
            this.cboCat.Size = new System.Drawing.Size(220, 24);
            this.cboCat.TabIndex = 0;
            // 
            // optActive
            // 
            this.optActive.AutoSize = true;
            this.optActive.BackColor = System.Drawing.Color.Transparent;
            this.optActive.Location = new System.Drawing.Point(130, 65);
            this.optActive.Name = "optActive";
            this.optActive.TabIndex = 1;
            this.optActive.Text = "Active";
            this.optActive.Checked = true;
            // 
            // optInactive
            // 
            this.optInactive.AutoSize = true;
            this.optInactive.BackColor = System.Drawing.Color.Transparent;
            this.optInactive.Location = new System.Drawing.Point(230, 65);
            this.optInactive.Name = "optInactive";
            this.optInactive.TabIndex = 2;
            this.optInactive.Text = "Inactive";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Location = new System.Drawing.Point(20, 110);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Text = "";
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(150, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 40);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(259, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 40);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmcatwiseActiveInactiveCategoryWise
            // 
            this.ClientSize = new System.Drawing.Size(380, 205);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboCat);
            this.Controls.Add(this.optActive);
            this.Controls.Add(this.optInactive);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmcatwiseActiveInactiveCategoryWise";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Active / Inactive Item";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cboCat;
        internal System.Windows.Forms.RadioButton optActive;
        internal System.Windows.Forms.RadioButton optInactive;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
    }
}
