namespace Restaurant.Reports
{
    partial class frmitemwherebilled
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.cboitem = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(60, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Item";
            // 
            // cboitem
            // 
            this.cboitem.FormattingEnabled = true;
            this.cboitem.Location = new System.Drawing.Point(150, 139);
            this.cboitem.Name = "cboitem";
            this.cboitem.Size = new System.Drawing.Size(214, 23);
            this.cboitem.TabIndex = 8;
            // 
            // frmitemwherebilled
            // 
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboitem);
            this.Name = "frmitemwherebilled";
            this.Text = "Item Usage";
            this.Load += new System.EventHandler(this.frmitemwherebilled_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox cboitem;
    }
}
