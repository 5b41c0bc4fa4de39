namespace Restaurant.Reports
{
    partial class frmStatisticsreport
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
            // frmStatisticsreport
            // 
            this.Name = "frmStatisticsreport";
            this.Text = "Item Statistics";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
