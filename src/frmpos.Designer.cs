namespace Restaurant
{
	partial class frmpos
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmpos
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.ClientSize = new System.Drawing.Size(250, 67);
			this.ControlBox = false;
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmpos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Select Option";
			this.Load += new System.EventHandler(this.frmpos_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmpos_Paint);
			this.ResumeLayout(false);
		}
	}
}
