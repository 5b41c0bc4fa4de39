namespace Restaurant.Reports
{
    partial class frmTableSectionReportcs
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
            // frmTableSectionReportcs
            // 
            this.Name = "frmTableSectionReportcs";
            this.Text = "Table Section Wise Sale";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
