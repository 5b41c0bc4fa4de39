namespace Restaurant.Reports
{
    partial class frmAuditLog
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Visible = false;
            // 
            // cbopos
            // 
            this.cbopos.Visible = false;
            // 
            // btnposhelp
            // 
            this.btnposhelp.Visible = false;
            // 
            // frmAuditLog
            // 
            this.Name = "frmAuditLog";
            this.Text = "Audit Log";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
