namespace Restaurant.Reports
{
    partial class frmRoomServiceSale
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
            // frmRoomServiceSale
            // 
            this.Name = "frmRoomServiceSale";
            this.Text = "Room Service Sale";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
