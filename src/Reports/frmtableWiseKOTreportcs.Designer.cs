namespace Restaurant.Reports
{
    partial class frmtableWiseKOTreportcs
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
            // frmtableWiseKOTreportcs
            // 
            this.Name = "frmtableWiseKOTreportcs";
            this.Text = "Table Wise KOT Report";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
