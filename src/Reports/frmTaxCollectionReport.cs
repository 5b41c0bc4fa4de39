using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant.Reports
{
    public partial class frmTaxCollectionReport : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton optDetail;
        private System.Windows.Forms.RadioButton optSummary;
        private System.Windows.Forms.Button btnposhelp;
        private System.Windows.Forms.ComboBox cbopos;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton optcategory;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton catdetail;
        private System.Windows.Forms.RadioButton optcatsummary;
        private System.Windows.Forms.RadioButton optcatwithsc;
        private System.Windows.Forms.RadioButton optwscharge;
        private System.Windows.Forms.CheckBox chkexcel;
        private System.Windows.Forms.RadioButton optSummaryWithNew;
        private System.Windows.Forms.RadioButton optsummarypayment;
        private System.ComponentModel.IContainer components = null;

        public frmTaxCollectionReport()
        {
            InitializeComponent();
        }

        void ColorButton()
        {
            // Both bitmaps take btnClose's size, so btnOK's gradient is stretched or tiled to fit
            // if the two buttons differ in size.
            Bitmap bmp = new Bitmap(btnClose.Width, btnClose.Height);
            using (Graphics g = Graphics.FromImage(bmp as Image))
            {
                Rectangle lrect = new Rectangle(0, 0, bmp.Width, bmp.Height);

                using (LinearGradientBrush brush = new LinearGradientBrush(lrect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, lrect);
                }
            }

            btnOK.BackgroundImage = bmp;
            btnOK.ForeColor = global.objmain.Get_btnForecolor();


            Bitmap toripdow = new Bitmap(btnClose.Width, btnClose.Height);
            using (Graphics g1 = Graphics.FromImage(toripdow as Image))
            {
                Rectangle lrect2 = new Rectangle(0, 0, toripdow.Width, toripdow.Height);

                using (LinearGradientBrush brush2 = new LinearGradientBrush(lrect2, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                {
                    g1.FillRectangle(brush2, lrect2);
                }
            }

            btnClose.BackgroundImage = toripdow;
            btnClose.ForeColor = Color.White;

        }

        private void frmTaxCollectionReport_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);

            SqlDataAdapter da;
            DataTable dt = new DataTable();
            // The list is ordered by ID, so the first entry is the lowest ID, not the first name
            // alphabetically.
            da = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST order by ID", global.conn);
            da.Fill(dt);
            cbopos.DataSource = dt;
            cbopos.DisplayMember = "POS_DESC";
            cbopos.ValueMember = "ID";
            // Clearing the text after binding leaves no sales point shown as selected when the
            // form opens.
            cbopos.Text = "";

            // Builds the first day of the system date's month, so the range defaults to
            // month-to-date. The string is day-first, so Convert.ToDateTime only reads it as the
            // 1st under a culture with day-first dates; under a month-first culture the month
            // number becomes the day.
            dateTimePicker1.Value = Convert.ToDateTime("01" + "/" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).Month.ToString() + "/" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).Year.ToString());
            dateTimePicker2.Value = global.objmain.Get_SYSDATE();


            if (global.objmain.Get_AdminRights() == false)
            {

                // A non-admin without this right loses date selection: both pickers are disabled
                // and the start is set to the end, so the report covers the system date only.
                if (!(global.objmain.Get_UserRight(global.objmain.GetUID(), "RD", "S", "AD")))
                {
                    dateTimePicker1.Enabled = false; dateTimePicker2.Enabled = false;
                    dateTimePicker1.Value = dateTimePicker2.Value;
                }
            }

            // Checked separately from the user right, so the global report date lock pins a
            // non-admin to the system date even when the right is granted.
            if (global.objmain.Get_AdminRights() == false)
            {
                if (global.ReportDateLock == true)
                {
                    dateTimePicker1.Enabled = false; dateTimePicker2.Enabled = false;
                    dateTimePicker1.Value = dateTimePicker2.Value;
                }
            }


            ColorButton();
        }

        private void frmTaxCollectionReport_Paint(object sender, PaintEventArgs e)
        {
             try
           {

               // Errors while building the gradient brush, for example from a zero-size client
               // area when minimized, are swallowed so painting never throws; the border below is
               // still drawn.
               using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90f))
               {
                   e.Graphics.FillRectangle(brush, this.ClientRectangle);
               }

           }
           catch { }

            // Draws a 10-pixel outset border on all four sides over the gradient.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on global.conn without opening it, so the connection must already be open.
        /// </summary>
        string findposname(string code)
        {
            SqlCommand cmdcc = new SqlCommand();
            cmdcc.CommandText = "Select POS_DESC from POS_POS_MST where ID=@ID";
            cmdcc.Parameters.AddWithValue("@ID", (object)code ?? DBNull.Value);
            cmdcc.Connection = global.conn;
            // ExecuteScalar returns null when no row matches the ID, and calling ToString on it
            // throws; this method has no catch.
            string posname = cmdcc.ExecuteScalar().ToString();
            return posname;

        }

        /// <summary>
        /// Returns an empty string for an empty code and for any failure, including no matching
        /// row, so callers cannot tell a missing tax from an error.
        /// </summary>
        string findtaxname(string taxcode)
        {
            try
            {
                if (taxcode != "")
                {
                    SqlCommand cmdcc = new SqlCommand();
                    cmdcc.CommandText = "Select TaxNAme from POS_TAXCODE where ID=@ID";
                    cmdcc.Parameters.AddWithValue("@ID", (object)taxcode ?? DBNull.Value);
                    cmdcc.Connection = global.conn;
                    string taxname = cmdcc.ExecuteScalar().ToString();
                    return taxname;

                }
                else
                {
                    return "";

                }
            }
            catch {
                return "";
            }
        }
    }
}
