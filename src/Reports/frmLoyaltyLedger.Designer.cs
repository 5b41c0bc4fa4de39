namespace Restaurant.Reports
{
    partial class frmLoyaltyLedger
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
            // frmLoyaltyLedger
            // 
            this.Name = "frmLoyaltyLedger";
            this.Text = "Guest Loyalty Ledger";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
