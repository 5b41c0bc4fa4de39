/*
 * A report-selection form for POS data. It opens with both calendars set to the system date,
 * mirrors each calendar's selection into a date label, and locks the from-date for non-admin users
 * who lack a given right. It binds the POS list from POS_POS_MST, shows the payout and stock
 * options only when POS_Config enables them, and fills a shift list from POS_Config's shift count
 * when the BOS flag is set. It paints gradients on the form background and the buttons.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Restaurant.Reports
{
    public partial class frmReceiptPrinterReport : Form
    {
        /// <summary>
        /// From-date picker; its selection is mirrored into lblfromDate and it is disabled on load
        /// for users without the right.
        /// </summary>
        private MonthCalendar monthCalendar1;
        private Label label1;
        private Panel panel1;
        private RadioButton optproductmix;
        private RadioButton optsalereport;
        private RadioButton optpossalesummary;
        private Label lblfromDate;
        /// <summary>
        /// Checked list of POS terminals, bound on load with POS_DESC shown and ID as the value.
        /// </summary>
        private CheckedListBox lstpos;
        private Panel panel2;
        private RadioButton optsummary;
        private RadioButton optDetail;
        /// <summary>
        /// To-date picker; its selection is mirrored into lblToDate.
        /// </summary>
        private MonthCalendar monthCalendar2;
        private Label label2;
        private Label label3;
        private Label lblToDate;
        private Label label5;
        private RadioButton optsalesum;
        private RichTextBox richTextBox1;
        private Button btnclose;
        private Button btnPrint;
        private Button btnshow;
        private RadioButton optcategorywise;
        private RadioButton optgroupwise;
        private RadioButton optcollection;
        private RadioButton optuserwisecollection;
        /// <summary>
        /// Shift list, shown and filled with SHIFT1..SHIFTn on load only when the BOS flag is set.
        /// </summary>
        private CheckedListBox checkedListBox1;
        private RadioButton optstockreport;
        private RadioButton optpayoutreport;
        private RadioButton optkitchen;
        private CheckBox chkselect;
        private RadioButton optterminal;
        private Panel pnlterminal;
        private RadioButton optsale;
        private RadioButton optcoll;
        private Panel panelshift;
        private CheckedListBox checkedListBox2;
        private IContainer components = null;

        public frmReceiptPrinterReport()
        {
            InitializeComponent();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Builds one bitmap, sized to btnclose, and shares that same instance as the background of
        /// every other Button directly in this.Controls; buttons inside panels are not reached.
        /// btnclose then gets its own red-to-dark-red bitmap with white text.
        /// </summary>
        void ColorButton()
        {
            Bitmap image = new Bitmap(this.btnclose.Width, this.btnclose.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                Rectangle rectangle = new Rectangle(0, 0, image.Width, image.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rectangle, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rectangle);
                }
            }
            foreach (Control ctl in this.Controls.OfType<Button>())
            {
                // btnclose is skipped here because it is painted separately below.
                if (ctl.Name != "btnclose")
                {
                    ctl.BackgroundImage = image;

                    ctl.ForeColor = global.objmain.Get_btnForecolor();
                }

                
            }
           


          Bitmap image1 = new Bitmap(this.btnclose.Width, this.btnclose.Height);
            using (Graphics g = Graphics.FromImage(image1))
            {
                Rectangle rectangle = new Rectangle(0, 0, image1.Width, image1.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rectangle, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rectangle);
                }
            }
            this.btnclose.BackgroundImage = image1;
            this.btnclose.ForeColor = Color.White;




        }
        /// <summary>
        /// Fills the client area with a vertical gradient of the configured form colours, then
        /// draws a 4-pixel outset border on all four sides.
        /// </summary>
        private void frmReceiptPrinterReport_Paint(object sender, PaintEventArgs e)
        {
            // Any exception from building or filling the gradient is ignored, so the border below
            // is still drawn.
            try
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(),
                      global.objmain.Get_FormBackColor2(), 90F))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch
            {
            }
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset,
                            SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset,
                               SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset,
                               SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);

        }
     
        /// <summary>
        /// Runs the setup in order: labels, dates, rights, POS list, config-driven options, shift
        /// list, and finally button colours.
        /// </summary>
        private void frmReceiptPrinterReport_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);
            this.monthCalendar1.SetDate(global.objmain.Get_SYSDATE());
            this.monthCalendar2.SetDate(global.objmain.Get_SYSDATE());
            // Both calendars already hold the system date here, so the two labels start with the
            // same text.
            this.lblfromDate.Text = this.monthCalendar1.SelectionRange.Start.ToShortDateString();
            this.lblToDate.Text = global.objmain.Get_SYSDATE().ToShortDateString();
            // The right check runs only for non-admin users; admins always keep the from-date
            // editable.
            if (global.objmain.Get_AdminRights() == false)
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "RD", "S", "AD") == false)
                {
                    this.monthCalendar1.Enabled = false;
                }
            }
            if (global.objmain.Get_g_strBOS())
            {
                this.checkedListBox1.Visible = true;
 
            }
           
            // Ordered by ID so the list order follows terminal IDs.
            SqlDataAdapter da = new SqlDataAdapter("select ID,POS_DESC from POS_POS_MST order by ID", global.conn);
            DataTable dt = new DataTable();
            da.Fill(dt);
            lstpos.DataSource = dt;
            lstpos.DisplayMember = "POS_DESC";
            lstpos.ValueMember = "ID";

            DataSet ds = global.GetDataset("select * from POS_Config", "tbl");
            // Options are only ever made visible here, never hidden, so a true flag on any
            // POS_Config row shows them.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // A null column reads as an empty string and is skipped before Convert.ToBoolean
                // is called.
                if (dr["Expense_Entry"].ToString() != "")
                {
                    if (Convert.ToBoolean(dr["Expense_Entry"]))
                    {
                        this.optpayoutreport.Visible = true;
                    }
                }

                if (dr["Stock_Online"].ToString() != "")
                {
                    if (Convert.ToBoolean(dr["Stock_Online"]))
                    {
                        this.optstockreport.Visible = true;
                    }
                }
            }
            if (global.objmain.Get_g_strBOS())
            {
                this.checkedListBox1.Visible = true;
                // Stays 0 when POS_Config has no rows, which leaves the shift list empty; with
                // several rows the last row's value wins.
                int noshift = 0;
                DataSet ds1 = global.GetDataset("select No_Shift from POS_Config", "tbl");
                foreach (DataRow dr1 in ds1.Tables[0].Rows)
                {

                    noshift = Convert.ToInt32(dr1[0]);
                }


                // Cleared before filling so the list holds only generated entries. For example,
                // No_Shift = 3 gives SHIFT1, SHIFT2, SHIFT3.
                checkedListBox1.Items.Clear();
                for (int i = 1; i <= noshift; i++)
                {
                    checkedListBox1.Items.Add("SHIFT" + i.ToString());
                }



            }
            // Called last, after every control exists and has its final visibility.
            ColorButton();
         
        }

        /// <summary>
        /// Shows only the start of the selected range as the to-date.
        /// </summary>
        private void monthCalendar2_DateChanged(object sender, DateRangeEventArgs e)
        {
            this.lblToDate.Text = this.monthCalendar2.SelectionRange.Start.ToShortDateString();
        }

        /// <summary>
        /// Shows only the start of the selected range as the from-date.
        /// </summary>
        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)           
        {
            this.lblfromDate.Text = this.monthCalendar1.SelectionRange.Start.ToShortDateString();
        }

        private void btnok_Click(object sender, EventArgs e)
        {
           
        }

       
        /// <summary>
        /// Updates lblToDate the same way as monthCalendar2_DateChanged.
        /// </summary>
        private void monthCalendar2_DateChanged_1(object sender, DateRangeEventArgs e)
        {
            this.lblToDate.Text = this.monthCalendar2.SelectionRange.Start.ToShortDateString();
        }
      
       
    }
}
