namespace Restaurant.Reports
{
    partial class frmLoyaltySummary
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
            // frmLoyaltySummary
            // 
            this.Name = "frmLoyaltySummary";
            this.Text = "Guest Loyalty Summary";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
