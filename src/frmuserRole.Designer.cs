namespace Restaurant
{
    partial class frmuserRole
    {
        private void InitializeComponent()
        {
            this.lblRights = new System.Windows.Forms.Label();
            this.lstRights = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            this.pnlFields.Size = new System.Drawing.Size(390, 190);
            // 
            // lblRights
            // 
            this.lblRights.AutoSize = true;
            this.lblRights.BackColor = System.Drawing.Color.Transparent;
            this.lblRights.Location = new System.Drawing.Point(425, 205);
            this.lblRights.Name = "lblRights";
            this.lblRights.Text = "Rights";
            // 
            // lstRights
            // 
            this.lstRights.CheckOnClick = true;
            this.lstRights.Location = new System.Drawing.Point(425, 225);
            this.lstRights.Name = "lstRights";
            this.lstRights.Size = new System.Drawing.Size(390, 217);
            this.lstRights.TabIndex = 6;
            // 
            // frmuserRole
            // 
            this.Controls.Add(this.lblRights);
            this.Controls.Add(this.lstRights);
            this.Name = "frmuserRole";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblRights;
        internal System.Windows.Forms.CheckedListBox lstRights;
    }
}
