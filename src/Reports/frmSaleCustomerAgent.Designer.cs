namespace Restaurant.Reports
{
    partial class frmSaleCustomerAgent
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
            // frmSaleCustomerAgent
            // 
            this.Name = "frmSaleCustomerAgent";
            this.Text = "Sale with Customer / Agent";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
