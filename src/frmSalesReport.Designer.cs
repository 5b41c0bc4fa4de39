namespace Restaurant
{
    partial class frmSalesReport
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
            // panel1
            // 
            this.panel1.Visible = true;
            // 
            // frmSalesReport
            // 
            this.Name = "frmSalesReport";
            this.Text = "Sale Report";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
