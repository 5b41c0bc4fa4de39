using System.Windows.Forms;

namespace Restaurant
{
    partial class mdipos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnguestledger_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnguestledger.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnguestbalance_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnguestbalance.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnlivecard_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnlivecard.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btncardregister_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btncardregister.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btncashiercoll_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btncashiercoll.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btncardsummary_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btncardsummary.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btncardanalysis_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btncardanalysis.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void button3_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.button3.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnhorlysale_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnhorlysale.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnOperationLog_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnOperationLog.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btninoutstockreport_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btninoutstockreport.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btntransactionregister_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btntransactionregister.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btntransactionledger_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btntransactionledger.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnreceiptpayoutreport_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnreceiptpayoutreport.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnRepostBill_Click(object sender, System.EventArgs e)
        {
            frmRecalculateBill frm = new frmRecalculateBill();
            frm.Flag = "B";
            frm.ShowDialog();
        }

        private void btnCopyRate_Click(object sender, System.EventArgs e)
        {
            frmCopyRatetoAnotherPOS frm = new frmCopyRatetoAnotherPOS();
            frm.ShowDialog();
        }

        private void btnChangeTaxStructure_Click(object sender, System.EventArgs e)
        {
            frmChangeTaxStructure frm = new frmChangeTaxStructure();
            frm.ShowDialog();
        }

        private void btnratechange_Click(object sender, System.EventArgs e)
        {
            frmitemRatePos frm = new frmitemRatePos();
            frm.ShowDialog();
        }

        private void btnNCKotModify_Click(object sender, System.EventArgs e)
        {
            frmNCKotModify frm = new frmNCKotModify();
            frm.Show();
        }

        private void btnNcBillModify_Click(object sender, System.EventArgs e)
        {
            frmNCbillmodification frm = new frmNCbillmodification();
            frm.Show();
        }

        private void btnbillsett_Click(object sender, System.EventArgs e)
        {
            frmBillSettlement frm = new frmBillSettlement();
            frm.dtpSettDate.Enabled = true;
            frm.dtpCancelDate.Enabled = true;
            frm.dtpundo.Enabled = true;
            frm.dtpundosettlement.Enabled = true;
            frm.Show();
        }

        private void btnBillRegister_Click(object sender, System.EventArgs e)
        {
            Restaurant.Reports.frmBillRegister frm = new Restaurant.Reports.frmBillRegister();
            frm.ShowDialog();
        }

        private void btnBillRegister_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnBillRegister.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnTableSectionWiseSale_Click(object sender, System.EventArgs e)
        {
            Restaurant.Reports.frmTableSectionReportcs frm = new Restaurant.Reports.frmTableSectionReportcs();
            frm.ShowDialog();
        }

        private void tabsales_Click(System.Object sender, System.EventArgs e)
        {

        }

        private void btnTableSectionWiseSale_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnTableSectionWiseSale.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnActiveInactiveItem_Click(object sender, System.EventArgs e)
        {
            frmcatwiseActiveInactiveCategoryWise frm = new frmcatwiseActiveInactiveCategoryWise();
            frm.ShowDialog();
        }

        private void btnauditlog_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnauditlog.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset,
                                    System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4,
                                    ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnauditlog_Click(object sender, System.EventArgs e)
        {
            Restaurant.Reports.frmAuditLog frm = new Restaurant.Reports.frmAuditLog();
            frm.ShowDialog();
        }

        private void btnguestloyaltyledger_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnguestloyaltyledger.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4,
                                    ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset,
                                    System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnloyaltysummary_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnloyaltysummary.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4,
                                    ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset,
                                    System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnguestloyaltyledger_Click(object sender, System.EventArgs e)
        {
            Restaurant.Reports.frmLoyaltyLedger frm = new Restaurant.Reports.frmLoyaltyLedger();
            frm.ShowDialog();
        }

        private void btnloyaltysummary_Click(object sender, System.EventArgs e)
        {
            Restaurant.Reports.frmLoyaltySummary frm = new Restaurant.Reports.frmLoyaltySummary();
            frm.ShowDialog();
        }

        private void btnSalewithcustagent_Click(object sender, System.EventArgs e)
        {
            Restaurant.Reports.frmSaleCustomerAgent frm = new Restaurant.Reports.frmSaleCustomerAgent();
            frm.ShowDialog();
        }

        private void btnSalewithcustagent_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnSalewithcustagent.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4,
                                    ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset,
                                    System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        private void btnRoomService_Click(object sender, System.EventArgs e)
        {
            Restaurant.Reports.frmRoomServiceSale frm = new Restaurant.Reports.frmRoomServiceSale();
            frm.ShowDialog();
        }

        private void btnRoomService_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnRoomService.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4,
                                    ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset,
                                    System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabpos = new System.Windows.Forms.TabPage();
            this.flpmasters = new System.Windows.Forms.FlowLayoutPanel();
            this.taboperation = new System.Windows.Forms.TabPage();
            this.flpoperation = new System.Windows.Forms.FlowLayoutPanel();
            this.tabsales = new System.Windows.Forms.TabPage();
            this.flpsales = new System.Windows.Forms.FlowLayoutPanel();
            this.tabkotbill = new System.Windows.Forms.TabPage();
            this.flpkotbill = new System.Windows.Forms.FlowLayoutPanel();
            this.tabguest = new System.Windows.Forms.TabPage();
            this.flpguest = new System.Windows.Forms.FlowLayoutPanel();
            this.tabcards = new System.Windows.Forms.TabPage();
            this.flpcards = new System.Windows.Forms.FlowLayoutPanel();
            this.tabutility = new System.Windows.Forms.TabPage();
            this.flputility = new System.Windows.Forms.FlowLayoutPanel();
            this.btnkitchen = new System.Windows.Forms.Button();
            this.btncategory = new System.Windows.Forms.Button();
            this.btnsubcategory = new System.Windows.Forms.Button();
            this.btnitemmaster = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btntablemaster = new System.Windows.Forms.Button();
            this.btntaxcode = new System.Windows.Forms.Button();
            this.btntaxtemplate = new System.Windows.Forms.Button();
            this.btnguest = new System.Windows.Forms.Button();
            this.btnnc = new System.Windows.Forms.Button();
            this.btncardcategory = new System.Windows.Forms.Button();
            this.btnpaymentmode = new System.Windows.Forms.Button();
            this.btnbilldiscount = new System.Windows.Forms.Button();
            this.btnitemdiscount = new System.Windows.Forms.Button();
            this.btncitycountry = new System.Windows.Forms.Button();
            this.btnunit = new System.Windows.Forms.Button();
            this.btnkotbill = new System.Windows.Forms.Button();
            this.btnchangedate = new System.Windows.Forms.Button();
            this.btnchangeshift = new System.Windows.Forms.Button();
            this.btnitemsearch = new System.Windows.Forms.Button();
            this.btntabeview = new System.Windows.Forms.Button();
            this.btnsaleview = new System.Windows.Forms.Button();
            this.btnkotreprint = new System.Windows.Forms.Button();
            this.btnbillreprint = new System.Windows.Forms.Button();
            this.btnbillsett = new System.Windows.Forms.Button();
            this.btnNCKotModify = new System.Windows.Forms.Button();
            this.btnNcBillModify = new System.Windows.Forms.Button();
            this.btnexpense = new System.Windows.Forms.Button();
            this.btnsalereport = new System.Windows.Forms.Button();
            this.btnsalesummary = new System.Windows.Forms.Button();
            this.btnBillRegister = new System.Windows.Forms.Button();
            this.btnpaymentcoll = new System.Windows.Forms.Button();
            this.btntaxreport = new System.Windows.Forms.Button();
            this.btngstreport = new System.Windows.Forms.Button();
            this.btncashiersale = new System.Windows.Forms.Button();
            this.btnstewardwisesale = new System.Windows.Forms.Button();
            this.btnitemsale = new System.Windows.Forms.Button();
            this.btnitemwisetax = new System.Windows.Forms.Button();
            this.btnitemprofit = new System.Windows.Forms.Button();
            this.btnitemstatics = new System.Windows.Forms.Button();
            this.btnitemusage = new System.Windows.Forms.Button();
            this.btnhorlysale = new System.Windows.Forms.Button();
            this.btnTableSectionWiseSale = new System.Windows.Forms.Button();
            this.btnSalewithcustagent = new System.Windows.Forms.Button();
            this.btnRoomService = new System.Windows.Forms.Button();
            this.btnmismatchbill = new System.Windows.Forms.Button();
            this.btnreceiptpayoutreport = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnkotregister = new System.Windows.Forms.Button();
            this.btnmodificationkot = new System.Windows.Forms.Button();
            this.btnvoidkot = new System.Windows.Forms.Button();
            this.btnunbilledkot = new System.Windows.Forms.Button();
            this.btntablewisekot = new System.Windows.Forms.Button();
            this.btntabletransfer = new System.Windows.Forms.Button();
            this.btnncreport = new System.Windows.Forms.Button();
            this.btnbillchecklist = new System.Windows.Forms.Button();
            this.billmodificationreport = new System.Windows.Forms.Button();
            this.btnvoidbill = new System.Windows.Forms.Button();
            this.btnpendingbill = new System.Windows.Forms.Button();
            this.btndiscountreport = new System.Windows.Forms.Button();
            this.btnauditlog = new System.Windows.Forms.Button();
            this.btnOperationLog = new System.Windows.Forms.Button();
            this.btnguestreport = new System.Windows.Forms.Button();
            this.btnguestpaymentreceipt = new System.Windows.Forms.Button();
            this.btnguestledger = new System.Windows.Forms.Button();
            this.btnguestbalance = new System.Windows.Forms.Button();
            this.btnguestloyaltyledger = new System.Windows.Forms.Button();
            this.btnloyaltysummary = new System.Windows.Forms.Button();
            this.btnlivecard = new System.Windows.Forms.Button();
            this.btncardregister = new System.Windows.Forms.Button();
            this.btncashiercoll = new System.Windows.Forms.Button();
            this.btncardsummary = new System.Windows.Forms.Button();
            this.btncardanalysis = new System.Windows.Forms.Button();
            this.btntransactionregister = new System.Windows.Forms.Button();
            this.btntransactionledger = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btninoutstockreport = new System.Windows.Forms.Button();
            this.btnuserrole = new System.Windows.Forms.Button();
            this.btnsetting = new System.Windows.Forms.Button();
            this.btntools = new System.Windows.Forms.Button();
            this.btnRepostBill = new System.Windows.Forms.Button();
            this.btnratechange = new System.Windows.Forms.Button();
            this.btnCopyRate = new System.Windows.Forms.Button();
            this.btnChangeTaxStructure = new System.Windows.Forms.Button();
            this.btnActiveInactiveItem = new System.Windows.Forms.Button();
            this.btnexit = new System.Windows.Forms.Button();
            this.pnlstatus = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.pnlstatus.SuspendLayout();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabpos, this.taboperation, this.tabsales, this.tabkotbill, this.tabguest, this.tabcards, this.tabutility });
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabControl1.Width = 620;
            this.tabControl1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // tabpos
            this.tabpos.Controls.Add(this.flpmasters);
            this.tabpos.Name = "tabpos";
            this.tabpos.Text = "Masters";
            this.tabpos.Click += new System.EventHandler(this.tabpos_Click);
            // flpmasters
            this.flpmasters.AutoScroll = true;
            this.flpmasters.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnkitchen, this.btncategory, this.btnsubcategory, this.btnitemmaster,
                this.button1, this.btntablemaster, this.btntaxcode, this.btntaxtemplate,
                this.btnguest, this.btnnc, this.btncardcategory, this.btnpaymentmode,
                this.btnbilldiscount, this.btnitemdiscount, this.btncitycountry, this.btnunit,
                this.btnkotbill
            });
            this.flpmasters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpmasters.Name = "flpmasters";
            this.flpmasters.Padding = new System.Windows.Forms.Padding(8);
            // btnkitchen
            this.btnkitchen.Name = "btnkitchen";
            this.btnkitchen.Size = new System.Drawing.Size(160, 64);
            this.btnkitchen.Text = "Kitchen";
            this.btnkitchen.Click += new System.EventHandler(this.btnkitchen_Click);
            // btncategory
            this.btncategory.Name = "btncategory";
            this.btncategory.Size = new System.Drawing.Size(160, 64);
            this.btncategory.Text = "Category";
            this.btncategory.Click += new System.EventHandler(this.btncategory_Click);
            // btnsubcategory
            this.btnsubcategory.Name = "btnsubcategory";
            this.btnsubcategory.Size = new System.Drawing.Size(160, 64);
            this.btnsubcategory.Text = "Sub Category";
            this.btnsubcategory.Click += new System.EventHandler(this.btnsubcategory_Click);
            // btnitemmaster
            this.btnitemmaster.Name = "btnitemmaster";
            this.btnitemmaster.Size = new System.Drawing.Size(160, 64);
            this.btnitemmaster.Text = "Item Master";
            this.btnitemmaster.Click += new System.EventHandler(this.btnitemmaster_Click);
            // button1
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(160, 64);
            this.button1.Text = "Outlet Master";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // btntablemaster
            this.btntablemaster.Name = "btntablemaster";
            this.btntablemaster.Size = new System.Drawing.Size(160, 64);
            this.btntablemaster.Text = "Table Master";
            this.btntablemaster.Click += new System.EventHandler(this.btntablemaster_Click);
            // btntaxcode
            this.btntaxcode.Name = "btntaxcode";
            this.btntaxcode.Size = new System.Drawing.Size(160, 64);
            this.btntaxcode.Text = "Tax Code";
            this.btntaxcode.Click += new System.EventHandler(this.btntaxcode_Click);
            // btntaxtemplate
            this.btntaxtemplate.Name = "btntaxtemplate";
            this.btntaxtemplate.Size = new System.Drawing.Size(160, 64);
            this.btntaxtemplate.Text = "Tax Template";
            this.btntaxtemplate.Click += new System.EventHandler(this.btntaxtemplate_Click);
            this.btntaxtemplate.Paint += new System.Windows.Forms.PaintEventHandler(this.btntaxtemplate_Paint);
            // btnguest
            this.btnguest.Name = "btnguest";
            this.btnguest.Size = new System.Drawing.Size(160, 64);
            this.btnguest.Text = "Guest";
            this.btnguest.Click += new System.EventHandler(this.btnguest_Click);
            this.btnguest.Paint += new System.Windows.Forms.PaintEventHandler(this.btnguest_Paint);
            // btnnc
            this.btnnc.Name = "btnnc";
            this.btnnc.Size = new System.Drawing.Size(160, 64);
            this.btnnc.Text = "NC Master";
            this.btnnc.Click += new System.EventHandler(this.btnnc_Click);
            this.btnnc.Paint += new System.Windows.Forms.PaintEventHandler(this.btnnc_Paint);
            // btncardcategory
            this.btncardcategory.Name = "btncardcategory";
            this.btncardcategory.Size = new System.Drawing.Size(160, 64);
            this.btncardcategory.Text = "Card Category";
            this.btncardcategory.Click += new System.EventHandler(this.btncardcategory_Click);
            this.btncardcategory.Paint += new System.Windows.Forms.PaintEventHandler(this.btncardcategory_Paint);
            // btnpaymentmode
            this.btnpaymentmode.Name = "btnpaymentmode";
            this.btnpaymentmode.Size = new System.Drawing.Size(160, 64);
            this.btnpaymentmode.Text = "Payment Mode";
            this.btnpaymentmode.Click += new System.EventHandler(this.btnpaymentmode_Click);
            // btnbilldiscount
            this.btnbilldiscount.Name = "btnbilldiscount";
            this.btnbilldiscount.Size = new System.Drawing.Size(160, 64);
            this.btnbilldiscount.Text = "Bill Discount";
            this.btnbilldiscount.Click += new System.EventHandler(this.btnbilldiscount_Click);
            this.btnbilldiscount.Paint += new System.Windows.Forms.PaintEventHandler(this.btnbilldiscount_Paint);
            // btnitemdiscount
            this.btnitemdiscount.Name = "btnitemdiscount";
            this.btnitemdiscount.Size = new System.Drawing.Size(160, 64);
            this.btnitemdiscount.Text = "Item Discount";
            this.btnitemdiscount.Click += new System.EventHandler(this.btnitemdiscount_Click);
            this.btnitemdiscount.Paint += new System.Windows.Forms.PaintEventHandler(this.btnitemdiscount_Paint);
            // btncitycountry
            this.btncitycountry.Name = "btncitycountry";
            this.btncitycountry.Size = new System.Drawing.Size(160, 64);
            this.btncitycountry.Text = "City / Country";
            this.btncitycountry.Click += new System.EventHandler(this.btncitycountry_Click);
            this.btncitycountry.Paint += new System.Windows.Forms.PaintEventHandler(this.btncitycountry_Paint);
            // btnunit
            this.btnunit.Name = "btnunit";
            this.btnunit.Size = new System.Drawing.Size(160, 64);
            this.btnunit.Text = "Unit";
            this.btnunit.Click += new System.EventHandler(this.btnunit_Click);
            this.btnunit.Paint += new System.Windows.Forms.PaintEventHandler(this.btnunit_Paint);
            // btnkotbill
            this.btnkotbill.Name = "btnkotbill";
            this.btnkotbill.Size = new System.Drawing.Size(160, 64);
            this.btnkotbill.Text = "KOT / Bill";
            this.btnkotbill.Click += new System.EventHandler(this.btnkotbill_Click);
            this.btnkotbill.Paint += new System.Windows.Forms.PaintEventHandler(this.btnkotbill_Paint);
            // taboperation
            this.taboperation.Controls.Add(this.flpoperation);
            this.taboperation.Name = "taboperation";
            this.taboperation.Text = "Operations";
            // flpoperation
            this.flpoperation.AutoScroll = true;
            this.flpoperation.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnchangedate, this.btnchangeshift, this.btnitemsearch, this.btntabeview,
                this.btnsaleview, this.btnkotreprint, this.btnbillreprint, this.btnbillsett,
                this.btnNCKotModify, this.btnNcBillModify, this.btnexpense
            });
            this.flpoperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpoperation.Name = "flpoperation";
            this.flpoperation.Padding = new System.Windows.Forms.Padding(8);
            // btnchangedate
            this.btnchangedate.Name = "btnchangedate";
            this.btnchangedate.Size = new System.Drawing.Size(160, 64);
            this.btnchangedate.Text = "Change Date";
            this.btnchangedate.Click += new System.EventHandler(this.btnchangedate_Click);
            this.btnchangedate.Paint += new System.Windows.Forms.PaintEventHandler(this.btnchangedate_Paint);
            // btnchangeshift
            this.btnchangeshift.Name = "btnchangeshift";
            this.btnchangeshift.Size = new System.Drawing.Size(160, 64);
            this.btnchangeshift.Text = "Change Shift";
            this.btnchangeshift.Paint += new System.Windows.Forms.PaintEventHandler(this.btnchangeshift_Paint);
            // btnitemsearch
            this.btnitemsearch.Name = "btnitemsearch";
            this.btnitemsearch.Size = new System.Drawing.Size(160, 64);
            this.btnitemsearch.Text = "Item Search";
            this.btnitemsearch.Click += new System.EventHandler(this.btnitemsearch_Click);
            this.btnitemsearch.Paint += new System.Windows.Forms.PaintEventHandler(this.btnitemsearch_Paint);
            // btntabeview
            this.btntabeview.Name = "btntabeview";
            this.btntabeview.Size = new System.Drawing.Size(160, 64);
            this.btntabeview.Text = "Table View";
            this.btntabeview.Click += new System.EventHandler(this.btntabeview_Click);
            this.btntabeview.Paint += new System.Windows.Forms.PaintEventHandler(this.btntabeview_Paint);
            // btnsaleview
            this.btnsaleview.Name = "btnsaleview";
            this.btnsaleview.Size = new System.Drawing.Size(160, 64);
            this.btnsaleview.Text = "Sale View";
            this.btnsaleview.Click += new System.EventHandler(this.btnsaleview_Click);
            this.btnsaleview.Paint += new System.Windows.Forms.PaintEventHandler(this.btnsaleview_Paint);
            // btnkotreprint
            this.btnkotreprint.Name = "btnkotreprint";
            this.btnkotreprint.Size = new System.Drawing.Size(160, 64);
            this.btnkotreprint.Text = "KOT Reprint";
            this.btnkotreprint.Click += new System.EventHandler(this.btnkotreprint_Click);
            this.btnkotreprint.Paint += new System.Windows.Forms.PaintEventHandler(this.btnkotreprint_Paint);
            // btnbillreprint
            this.btnbillreprint.Name = "btnbillreprint";
            this.btnbillreprint.Size = new System.Drawing.Size(160, 64);
            this.btnbillreprint.Text = "Bill Reprint";
            this.btnbillreprint.Click += new System.EventHandler(this.btnbillreprint_Click);
            this.btnbillreprint.Paint += new System.Windows.Forms.PaintEventHandler(this.btnbillreprint_Paint);
            // btnbillsett
            this.btnbillsett.Name = "btnbillsett";
            this.btnbillsett.Size = new System.Drawing.Size(160, 64);
            this.btnbillsett.Text = "Bill Settlement";
            this.btnbillsett.Click += new System.EventHandler(this.btnbillsett_Click);
            // btnNCKotModify
            this.btnNCKotModify.Name = "btnNCKotModify";
            this.btnNCKotModify.Size = new System.Drawing.Size(160, 64);
            this.btnNCKotModify.Text = "NC KOT Modify";
            this.btnNCKotModify.Click += new System.EventHandler(this.btnNCKotModify_Click);
            // btnNcBillModify
            this.btnNcBillModify.Name = "btnNcBillModify";
            this.btnNcBillModify.Size = new System.Drawing.Size(160, 64);
            this.btnNcBillModify.Text = "NC Bill Modify";
            this.btnNcBillModify.Click += new System.EventHandler(this.btnNcBillModify_Click);
            // btnexpense
            this.btnexpense.Name = "btnexpense";
            this.btnexpense.Size = new System.Drawing.Size(160, 64);
            this.btnexpense.Text = "Expense";
            this.btnexpense.Paint += new System.Windows.Forms.PaintEventHandler(this.btnexpense_Paint);
            // tabsales
            this.tabsales.Controls.Add(this.flpsales);
            this.tabsales.Name = "tabsales";
            this.tabsales.Text = "Sales Reports";
            this.tabsales.Click += new System.EventHandler(this.tabsales_Click);
            // flpsales
            this.flpsales.AutoScroll = true;
            this.flpsales.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnsalereport, this.btnsalesummary, this.btnBillRegister, this.btnpaymentcoll,
                this.btntaxreport, this.btngstreport, this.btncashiersale, this.btnstewardwisesale,
                this.btnitemsale, this.btnitemwisetax, this.btnitemprofit, this.btnitemstatics,
                this.btnitemusage, this.btnhorlysale, this.btnTableSectionWiseSale, this.btnSalewithcustagent,
                this.btnRoomService, this.btnmismatchbill, this.btnreceiptpayoutreport, this.button2
            });
            this.flpsales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpsales.Name = "flpsales";
            this.flpsales.Padding = new System.Windows.Forms.Padding(8);
            // btnsalereport
            this.btnsalereport.Name = "btnsalereport";
            this.btnsalereport.Size = new System.Drawing.Size(160, 64);
            this.btnsalereport.Text = "Sale Report";
            this.btnsalereport.Click += new System.EventHandler(this.btnsalereport_Click);
            this.btnsalereport.Paint += new System.Windows.Forms.PaintEventHandler(this.btnsalereport_Paint);
            // btnsalesummary
            this.btnsalesummary.Name = "btnsalesummary";
            this.btnsalesummary.Size = new System.Drawing.Size(160, 64);
            this.btnsalesummary.Text = "Sale Summary";
            this.btnsalesummary.Click += new System.EventHandler(this.btnsalesummary_Click);
            this.btnsalesummary.Paint += new System.Windows.Forms.PaintEventHandler(this.btnsalesummary_Paint);
            // btnBillRegister
            this.btnBillRegister.Name = "btnBillRegister";
            this.btnBillRegister.Size = new System.Drawing.Size(160, 64);
            this.btnBillRegister.Text = "Bill Register";
            this.btnBillRegister.Click += new System.EventHandler(this.btnBillRegister_Click);
            this.btnBillRegister.Paint += new System.Windows.Forms.PaintEventHandler(this.btnBillRegister_Paint);
            // btnpaymentcoll
            this.btnpaymentcoll.Name = "btnpaymentcoll";
            this.btnpaymentcoll.Size = new System.Drawing.Size(160, 64);
            this.btnpaymentcoll.Text = "Payment Collection";
            this.btnpaymentcoll.Click += new System.EventHandler(this.btnpaymentcoll_Click);
            this.btnpaymentcoll.Paint += new System.Windows.Forms.PaintEventHandler(this.btnpaymentcoll_Paint);
            // btntaxreport
            this.btntaxreport.Name = "btntaxreport";
            this.btntaxreport.Size = new System.Drawing.Size(160, 64);
            this.btntaxreport.Text = "Tax Report";
            this.btntaxreport.Click += new System.EventHandler(this.btntaxreport_Click);
            this.btntaxreport.Paint += new System.Windows.Forms.PaintEventHandler(this.btntaxreport_Paint);
            // btngstreport
            this.btngstreport.Name = "btngstreport";
            this.btngstreport.Size = new System.Drawing.Size(160, 64);
            this.btngstreport.Text = "GST Report";
            this.btngstreport.Paint += new System.Windows.Forms.PaintEventHandler(this.btngstreport_Paint);
            // btncashiersale
            this.btncashiersale.Name = "btncashiersale";
            this.btncashiersale.Size = new System.Drawing.Size(160, 64);
            this.btncashiersale.Text = "Cashier Sale";
            this.btncashiersale.Click += new System.EventHandler(this.btncashiersale_Click);
            this.btncashiersale.Paint += new System.Windows.Forms.PaintEventHandler(this.btncashiersale_Paint);
            // btnstewardwisesale
            this.btnstewardwisesale.Name = "btnstewardwisesale";
            this.btnstewardwisesale.Size = new System.Drawing.Size(160, 64);
            this.btnstewardwisesale.Text = "Steward Wise Sale";
            this.btnstewardwisesale.Click += new System.EventHandler(this.btnstewardwisesale_Click);
            this.btnstewardwisesale.Paint += new System.Windows.Forms.PaintEventHandler(this.btnstewardwisesale_Paint);
            // btnitemsale
            this.btnitemsale.Name = "btnitemsale";
            this.btnitemsale.Size = new System.Drawing.Size(160, 64);
            this.btnitemsale.Text = "Item Sale";
            this.btnitemsale.Click += new System.EventHandler(this.btnitemsale_Click);
            this.btnitemsale.Paint += new System.Windows.Forms.PaintEventHandler(this.btnitemsale_Paint);
            // btnitemwisetax
            this.btnitemwisetax.Name = "btnitemwisetax";
            this.btnitemwisetax.Size = new System.Drawing.Size(160, 64);
            this.btnitemwisetax.Text = "Item Wise Tax";
            this.btnitemwisetax.Click += new System.EventHandler(this.btnitemwisetax_Click);
            this.btnitemwisetax.Paint += new System.Windows.Forms.PaintEventHandler(this.btnitemwisetax_Paint);
            // btnitemprofit
            this.btnitemprofit.Name = "btnitemprofit";
            this.btnitemprofit.Size = new System.Drawing.Size(160, 64);
            this.btnitemprofit.Text = "Item Profit";
            this.btnitemprofit.Click += new System.EventHandler(this.btnitemprofit_Click);
            this.btnitemprofit.Paint += new System.Windows.Forms.PaintEventHandler(this.btnitemprofit_Paint);
            // btnitemstatics
            this.btnitemstatics.Name = "btnitemstatics";
            this.btnitemstatics.Size = new System.Drawing.Size(160, 64);
            this.btnitemstatics.Text = "Item Statistics";
            this.btnitemstatics.Click += new System.EventHandler(this.btnitemstatics_Click);
            this.btnitemstatics.Paint += new System.Windows.Forms.PaintEventHandler(this.btnitemstatics_Paint);
            // btnitemusage
            this.btnitemusage.Name = "btnitemusage";
            this.btnitemusage.Size = new System.Drawing.Size(160, 64);
            this.btnitemusage.Text = "Item Usage";
            this.btnitemusage.Click += new System.EventHandler(this.btnitemusage_Click);
            this.btnitemusage.Paint += new System.Windows.Forms.PaintEventHandler(this.btnitemusage_Paint);
            // btnhorlysale
            this.btnhorlysale.Name = "btnhorlysale";
            this.btnhorlysale.Size = new System.Drawing.Size(160, 64);
            this.btnhorlysale.Text = "Hourly Sale";
            this.btnhorlysale.Paint += new System.Windows.Forms.PaintEventHandler(this.btnhorlysale_Paint);
            // btnTableSectionWiseSale
            this.btnTableSectionWiseSale.Name = "btnTableSectionWiseSale";
            this.btnTableSectionWiseSale.Size = new System.Drawing.Size(160, 64);
            this.btnTableSectionWiseSale.Text = "Table Section Wise Sale";
            this.btnTableSectionWiseSale.Click += new System.EventHandler(this.btnTableSectionWiseSale_Click);
            this.btnTableSectionWiseSale.Paint += new System.Windows.Forms.PaintEventHandler(this.btnTableSectionWiseSale_Paint);
            // btnSalewithcustagent
            this.btnSalewithcustagent.Name = "btnSalewithcustagent";
            this.btnSalewithcustagent.Size = new System.Drawing.Size(160, 64);
            this.btnSalewithcustagent.Text = "Sale with Customer / Agent";
            this.btnSalewithcustagent.Click += new System.EventHandler(this.btnSalewithcustagent_Click);
            this.btnSalewithcustagent.Paint += new System.Windows.Forms.PaintEventHandler(this.btnSalewithcustagent_Paint);
            // btnRoomService
            this.btnRoomService.Name = "btnRoomService";
            this.btnRoomService.Size = new System.Drawing.Size(160, 64);
            this.btnRoomService.Text = "Room Service";
            this.btnRoomService.Click += new System.EventHandler(this.btnRoomService_Click);
            this.btnRoomService.Paint += new System.Windows.Forms.PaintEventHandler(this.btnRoomService_Paint);
            // btnmismatchbill
            this.btnmismatchbill.Name = "btnmismatchbill";
            this.btnmismatchbill.Size = new System.Drawing.Size(160, 64);
            this.btnmismatchbill.Text = "Mismatch Bill";
            this.btnmismatchbill.Paint += new System.Windows.Forms.PaintEventHandler(this.btnmismatchbill_Paint);
            // btnreceiptpayoutreport
            this.btnreceiptpayoutreport.Name = "btnreceiptpayoutreport";
            this.btnreceiptpayoutreport.Size = new System.Drawing.Size(160, 64);
            this.btnreceiptpayoutreport.Text = "Receipt / Payout Report";
            this.btnreceiptpayoutreport.Paint += new System.Windows.Forms.PaintEventHandler(this.btnreceiptpayoutreport_Paint);
            // button2
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(160, 64);
            this.button2.Text = "Button 2";
            this.button2.Paint += new System.Windows.Forms.PaintEventHandler(this.button2_Paint);
            // tabkotbill
            this.tabkotbill.Controls.Add(this.flpkotbill);
            this.tabkotbill.Name = "tabkotbill";
            this.tabkotbill.Text = "KOT / Bill Reports";
            // flpkotbill
            this.flpkotbill.AutoScroll = true;
            this.flpkotbill.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnkotregister, this.btnmodificationkot, this.btnvoidkot, this.btnunbilledkot,
                this.btntablewisekot, this.btntabletransfer, this.btnncreport, this.btnbillchecklist,
                this.billmodificationreport, this.btnvoidbill, this.btnpendingbill, this.btndiscountreport,
                this.btnauditlog, this.btnOperationLog
            });
            this.flpkotbill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpkotbill.Name = "flpkotbill";
            this.flpkotbill.Padding = new System.Windows.Forms.Padding(8);
            // btnkotregister
            this.btnkotregister.Name = "btnkotregister";
            this.btnkotregister.Size = new System.Drawing.Size(160, 64);
            this.btnkotregister.Text = "KOT Register";
            this.btnkotregister.Click += new System.EventHandler(this.btnkotregister_Click);
            this.btnkotregister.Paint += new System.Windows.Forms.PaintEventHandler(this.btnkotregister_Paint);
            // btnmodificationkot
            this.btnmodificationkot.Name = "btnmodificationkot";
            this.btnmodificationkot.Size = new System.Drawing.Size(160, 64);
            this.btnmodificationkot.Text = "KOT Modification";
            this.btnmodificationkot.Click += new System.EventHandler(this.btnmodificationkot_Click);
            this.btnmodificationkot.Paint += new System.Windows.Forms.PaintEventHandler(this.btnmodificationkot_Paint);
            // btnvoidkot
            this.btnvoidkot.Name = "btnvoidkot";
            this.btnvoidkot.Size = new System.Drawing.Size(160, 64);
            this.btnvoidkot.Text = "Void KOT";
            this.btnvoidkot.Click += new System.EventHandler(this.btnvoidkot_Click);
            this.btnvoidkot.Paint += new System.Windows.Forms.PaintEventHandler(this.btnvoidkot_Paint);
            // btnunbilledkot
            this.btnunbilledkot.Name = "btnunbilledkot";
            this.btnunbilledkot.Size = new System.Drawing.Size(160, 64);
            this.btnunbilledkot.Text = "Unbilled KOT";
            this.btnunbilledkot.Click += new System.EventHandler(this.btnunbilledkot_Click);
            this.btnunbilledkot.Paint += new System.Windows.Forms.PaintEventHandler(this.btnunbilledkot_Paint);
            // btntablewisekot
            this.btntablewisekot.Name = "btntablewisekot";
            this.btntablewisekot.Size = new System.Drawing.Size(160, 64);
            this.btntablewisekot.Text = "Table Wise KOT";
            this.btntablewisekot.Click += new System.EventHandler(this.btntablewisekot_Click);
            this.btntablewisekot.Paint += new System.Windows.Forms.PaintEventHandler(this.btntablewisekot_Paint);
            // btntabletransfer
            this.btntabletransfer.Name = "btntabletransfer";
            this.btntabletransfer.Size = new System.Drawing.Size(160, 64);
            this.btntabletransfer.Text = "Table Transfer";
            this.btntabletransfer.Click += new System.EventHandler(this.btntabletransfer_Click);
            this.btntabletransfer.Paint += new System.Windows.Forms.PaintEventHandler(this.btntabletransfer_Paint);
            // btnncreport
            this.btnncreport.Name = "btnncreport";
            this.btnncreport.Size = new System.Drawing.Size(160, 64);
            this.btnncreport.Text = "NC Report";
            this.btnncreport.Click += new System.EventHandler(this.btnncreport_Click);
            this.btnncreport.Paint += new System.Windows.Forms.PaintEventHandler(this.btnncreport_Paint);
            // btnbillchecklist
            this.btnbillchecklist.Name = "btnbillchecklist";
            this.btnbillchecklist.Size = new System.Drawing.Size(160, 64);
            this.btnbillchecklist.Text = "Bill Check List";
            this.btnbillchecklist.Click += new System.EventHandler(this.btnbillchecklist_Click);
            this.btnbillchecklist.Paint += new System.Windows.Forms.PaintEventHandler(this.btnbillchecklist_Paint);
            // billmodificationreport
            this.billmodificationreport.Name = "billmodificationreport";
            this.billmodificationreport.Size = new System.Drawing.Size(160, 64);
            this.billmodificationreport.Text = "Bill Modification Report";
            this.billmodificationreport.Click += new System.EventHandler(this.billmodificationreport_Click);
            this.billmodificationreport.Paint += new System.Windows.Forms.PaintEventHandler(this.billmodificationreport_Paint);
            // btnvoidbill
            this.btnvoidbill.Name = "btnvoidbill";
            this.btnvoidbill.Size = new System.Drawing.Size(160, 64);
            this.btnvoidbill.Text = "Void Bill";
            this.btnvoidbill.Click += new System.EventHandler(this.btnvoidbill_Click);
            this.btnvoidbill.Paint += new System.Windows.Forms.PaintEventHandler(this.btnvoidbill_Paint);
            // btnpendingbill
            this.btnpendingbill.Name = "btnpendingbill";
            this.btnpendingbill.Size = new System.Drawing.Size(160, 64);
            this.btnpendingbill.Text = "Pending Bill";
            this.btnpendingbill.Click += new System.EventHandler(this.btnpendingbill_Click);
            this.btnpendingbill.Paint += new System.Windows.Forms.PaintEventHandler(this.btnpendingbill_Paint);
            // btndiscountreport
            this.btndiscountreport.Name = "btndiscountreport";
            this.btndiscountreport.Size = new System.Drawing.Size(160, 64);
            this.btndiscountreport.Text = "Discount Report";
            this.btndiscountreport.Click += new System.EventHandler(this.btndiscountreport_Click);
            this.btndiscountreport.Paint += new System.Windows.Forms.PaintEventHandler(this.btndiscountreport_Paint);
            // btnauditlog
            this.btnauditlog.Name = "btnauditlog";
            this.btnauditlog.Size = new System.Drawing.Size(160, 64);
            this.btnauditlog.Text = "Audit Log";
            this.btnauditlog.Click += new System.EventHandler(this.btnauditlog_Click);
            this.btnauditlog.Paint += new System.Windows.Forms.PaintEventHandler(this.btnauditlog_Paint);
            // btnOperationLog
            this.btnOperationLog.Name = "btnOperationLog";
            this.btnOperationLog.Size = new System.Drawing.Size(160, 64);
            this.btnOperationLog.Text = "Operation Log";
            this.btnOperationLog.Paint += new System.Windows.Forms.PaintEventHandler(this.btnOperationLog_Paint);
            // tabguest
            this.tabguest.Controls.Add(this.flpguest);
            this.tabguest.Name = "tabguest";
            this.tabguest.Text = "Guest";
            // flpguest
            this.flpguest.AutoScroll = true;
            this.flpguest.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnguestreport, this.btnguestpaymentreceipt, this.btnguestledger, this.btnguestbalance,
                this.btnguestloyaltyledger, this.btnloyaltysummary
            });
            this.flpguest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpguest.Name = "flpguest";
            this.flpguest.Padding = new System.Windows.Forms.Padding(8);
            // btnguestreport
            this.btnguestreport.Name = "btnguestreport";
            this.btnguestreport.Size = new System.Drawing.Size(160, 64);
            this.btnguestreport.Text = "Guest Report";
            this.btnguestreport.Paint += new System.Windows.Forms.PaintEventHandler(this.btnguestreport_Paint);
            // btnguestpaymentreceipt
            this.btnguestpaymentreceipt.Name = "btnguestpaymentreceipt";
            this.btnguestpaymentreceipt.Size = new System.Drawing.Size(160, 64);
            this.btnguestpaymentreceipt.Text = "Guest Payment Receipt";
            this.btnguestpaymentreceipt.Paint += new System.Windows.Forms.PaintEventHandler(this.btnguestpaymentreceipt_Paint);
            // btnguestledger
            this.btnguestledger.Name = "btnguestledger";
            this.btnguestledger.Size = new System.Drawing.Size(160, 64);
            this.btnguestledger.Text = "Guest Ledger";
            this.btnguestledger.Paint += new System.Windows.Forms.PaintEventHandler(this.btnguestledger_Paint);
            // btnguestbalance
            this.btnguestbalance.Name = "btnguestbalance";
            this.btnguestbalance.Size = new System.Drawing.Size(160, 64);
            this.btnguestbalance.Text = "Guest Balance";
            this.btnguestbalance.Paint += new System.Windows.Forms.PaintEventHandler(this.btnguestbalance_Paint);
            // btnguestloyaltyledger
            this.btnguestloyaltyledger.Name = "btnguestloyaltyledger";
            this.btnguestloyaltyledger.Size = new System.Drawing.Size(160, 64);
            this.btnguestloyaltyledger.Text = "Guest Loyalty Ledger";
            this.btnguestloyaltyledger.Click += new System.EventHandler(this.btnguestloyaltyledger_Click);
            this.btnguestloyaltyledger.Paint += new System.Windows.Forms.PaintEventHandler(this.btnguestloyaltyledger_Paint);
            // btnloyaltysummary
            this.btnloyaltysummary.Name = "btnloyaltysummary";
            this.btnloyaltysummary.Size = new System.Drawing.Size(160, 64);
            this.btnloyaltysummary.Text = "Loyalty Summary";
            this.btnloyaltysummary.Click += new System.EventHandler(this.btnloyaltysummary_Click);
            this.btnloyaltysummary.Paint += new System.Windows.Forms.PaintEventHandler(this.btnloyaltysummary_Paint);
            // tabcards
            this.tabcards.Controls.Add(this.flpcards);
            this.tabcards.Name = "tabcards";
            this.tabcards.Text = "Cards / Inventory";
            // flpcards
            this.flpcards.AutoScroll = true;
            this.flpcards.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnlivecard, this.btncardregister, this.btncashiercoll, this.btncardsummary,
                this.btncardanalysis, this.btntransactionregister, this.btntransactionledger, this.button3,
                this.btninoutstockreport
            });
            this.flpcards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpcards.Name = "flpcards";
            this.flpcards.Padding = new System.Windows.Forms.Padding(8);
            // btnlivecard
            this.btnlivecard.Name = "btnlivecard";
            this.btnlivecard.Size = new System.Drawing.Size(160, 64);
            this.btnlivecard.Text = "Live Card";
            this.btnlivecard.Paint += new System.Windows.Forms.PaintEventHandler(this.btnlivecard_Paint);
            // btncardregister
            this.btncardregister.Name = "btncardregister";
            this.btncardregister.Size = new System.Drawing.Size(160, 64);
            this.btncardregister.Text = "Card Register";
            this.btncardregister.Paint += new System.Windows.Forms.PaintEventHandler(this.btncardregister_Paint);
            // btncashiercoll
            this.btncashiercoll.Name = "btncashiercoll";
            this.btncashiercoll.Size = new System.Drawing.Size(160, 64);
            this.btncashiercoll.Text = "Cashier Collection";
            this.btncashiercoll.Paint += new System.Windows.Forms.PaintEventHandler(this.btncashiercoll_Paint);
            // btncardsummary
            this.btncardsummary.Name = "btncardsummary";
            this.btncardsummary.Size = new System.Drawing.Size(160, 64);
            this.btncardsummary.Text = "Card Summary";
            this.btncardsummary.Paint += new System.Windows.Forms.PaintEventHandler(this.btncardsummary_Paint);
            // btncardanalysis
            this.btncardanalysis.Name = "btncardanalysis";
            this.btncardanalysis.Size = new System.Drawing.Size(160, 64);
            this.btncardanalysis.Text = "Card Analysis";
            this.btncardanalysis.Paint += new System.Windows.Forms.PaintEventHandler(this.btncardanalysis_Paint);
            // btntransactionregister
            this.btntransactionregister.Name = "btntransactionregister";
            this.btntransactionregister.Size = new System.Drawing.Size(160, 64);
            this.btntransactionregister.Text = "Transaction Register";
            this.btntransactionregister.Paint += new System.Windows.Forms.PaintEventHandler(this.btntransactionregister_Paint);
            // btntransactionledger
            this.btntransactionledger.Name = "btntransactionledger";
            this.btntransactionledger.Size = new System.Drawing.Size(160, 64);
            this.btntransactionledger.Text = "Transaction Ledger";
            this.btntransactionledger.Paint += new System.Windows.Forms.PaintEventHandler(this.btntransactionledger_Paint);
            // button3
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(160, 64);
            this.button3.Text = "Button 3";
            this.button3.Paint += new System.Windows.Forms.PaintEventHandler(this.button3_Paint);
            // btninoutstockreport
            this.btninoutstockreport.Name = "btninoutstockreport";
            this.btninoutstockreport.Size = new System.Drawing.Size(160, 64);
            this.btninoutstockreport.Text = "In / Out Stock Report";
            this.btninoutstockreport.Paint += new System.Windows.Forms.PaintEventHandler(this.btninoutstockreport_Paint);
            // tabutility
            this.tabutility.Controls.Add(this.flputility);
            this.tabutility.Name = "tabutility";
            this.tabutility.Text = "Utilities";
            // flputility
            this.flputility.AutoScroll = true;
            this.flputility.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnuserrole, this.btnsetting, this.btntools, this.btnRepostBill,
                this.btnratechange, this.btnCopyRate, this.btnChangeTaxStructure, this.btnActiveInactiveItem
            });
            this.flputility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flputility.Name = "flputility";
            this.flputility.Padding = new System.Windows.Forms.Padding(8);
            // btnuserrole
            this.btnuserrole.Name = "btnuserrole";
            this.btnuserrole.Size = new System.Drawing.Size(160, 64);
            this.btnuserrole.Text = "User Role";
            this.btnuserrole.Click += new System.EventHandler(this.btnuserrole_Click);
            // btnsetting
            this.btnsetting.Name = "btnsetting";
            this.btnsetting.Size = new System.Drawing.Size(160, 64);
            this.btnsetting.Text = "Setting";
            this.btnsetting.Click += new System.EventHandler(this.btnsetting_Click);
            // btntools
            this.btntools.Name = "btntools";
            this.btntools.Size = new System.Drawing.Size(160, 64);
            this.btntools.Text = "Tools";
            this.btntools.Click += new System.EventHandler(this.btntools_Click);
            // btnRepostBill
            this.btnRepostBill.Name = "btnRepostBill";
            this.btnRepostBill.Size = new System.Drawing.Size(160, 64);
            this.btnRepostBill.Text = "Repost Bill";
            this.btnRepostBill.Click += new System.EventHandler(this.btnRepostBill_Click);
            // btnratechange
            this.btnratechange.Name = "btnratechange";
            this.btnratechange.Size = new System.Drawing.Size(160, 64);
            this.btnratechange.Text = "Rate Change";
            this.btnratechange.Click += new System.EventHandler(this.btnratechange_Click);
            // btnCopyRate
            this.btnCopyRate.Name = "btnCopyRate";
            this.btnCopyRate.Size = new System.Drawing.Size(160, 64);
            this.btnCopyRate.Text = "Copy Rate";
            this.btnCopyRate.Click += new System.EventHandler(this.btnCopyRate_Click);
            // btnChangeTaxStructure
            this.btnChangeTaxStructure.Name = "btnChangeTaxStructure";
            this.btnChangeTaxStructure.Size = new System.Drawing.Size(160, 64);
            this.btnChangeTaxStructure.Text = "Change Tax Structure";
            this.btnChangeTaxStructure.Click += new System.EventHandler(this.btnChangeTaxStructure_Click);
            // btnActiveInactiveItem
            this.btnActiveInactiveItem.Name = "btnActiveInactiveItem";
            this.btnActiveInactiveItem.Size = new System.Drawing.Size(160, 64);
            this.btnActiveInactiveItem.Text = "Active / Inactive Item";
            this.btnActiveInactiveItem.Click += new System.EventHandler(this.btnActiveInactiveItem_Click);
            // pnlstatus
            this.pnlstatus.Controls.Add(this.progressBar1);
            this.pnlstatus.Controls.Add(this.btnexit);
            this.pnlstatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlstatus.Name = "pnlstatus";
            this.pnlstatus.Padding = new System.Windows.Forms.Padding(6);
            this.pnlstatus.Size = new System.Drawing.Size(1024, 52);
            // progressBar1
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(400, 40);
            this.progressBar1.Visible = false;
            // btnexit
            this.btnexit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnexit.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnexit.Name = "btnexit";
            this.btnexit.Size = new System.Drawing.Size(120, 40);
            this.btnexit.Text = "Exit";
            this.btnexit.Click += new System.EventHandler(this.btnexit_Click);
            // mdipos
            this.ClientSize = new System.Drawing.Size(1024, 746);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlstatus);
            this.KeyPreview = true;
            this.Name = "mdipos";
            this.Text = "Restaurant POS - Back Office";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.IsMdiContainer = true;
            this.Load += new System.EventHandler(this.mdipos_Load);
            this.Activated += new System.EventHandler(this.mdipos_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mdipos_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.mdipos_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.mdipos_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mdipos_KeyPress);
            this.tabControl1.ResumeLayout(false);
            this.pnlstatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabpos;
        private System.Windows.Forms.FlowLayoutPanel flpmasters;
        private System.Windows.Forms.Button btnkitchen, btncategory, btnsubcategory, btnitemmaster, button1, btntablemaster, btntaxcode, btntaxtemplate, btnguest, btnnc, btncardcategory, btnpaymentmode, btnbilldiscount, btnitemdiscount, btncitycountry, btnunit, btnkotbill;
        private System.Windows.Forms.TabPage taboperation;
        private System.Windows.Forms.FlowLayoutPanel flpoperation;
        private System.Windows.Forms.Button btnchangedate, btnchangeshift, btnitemsearch, btntabeview, btnsaleview, btnkotreprint, btnbillreprint, btnbillsett, btnNCKotModify, btnNcBillModify, btnexpense;
        private System.Windows.Forms.TabPage tabsales;
        private System.Windows.Forms.FlowLayoutPanel flpsales;
        private System.Windows.Forms.Button btnsalereport, btnsalesummary, btnBillRegister, btnpaymentcoll, btntaxreport, btngstreport, btncashiersale, btnstewardwisesale, btnitemsale, btnitemwisetax, btnitemprofit, btnitemstatics, btnitemusage, btnhorlysale, btnTableSectionWiseSale, btnSalewithcustagent, btnRoomService, btnmismatchbill, btnreceiptpayoutreport, button2;
        private System.Windows.Forms.TabPage tabkotbill;
        private System.Windows.Forms.FlowLayoutPanel flpkotbill;
        private System.Windows.Forms.Button btnkotregister, btnmodificationkot, btnvoidkot, btnunbilledkot, btntablewisekot, btntabletransfer, btnncreport, btnbillchecklist, billmodificationreport, btnvoidbill, btnpendingbill, btndiscountreport, btnauditlog, btnOperationLog;
        private System.Windows.Forms.TabPage tabguest;
        private System.Windows.Forms.FlowLayoutPanel flpguest;
        private System.Windows.Forms.Button btnguestreport, btnguestpaymentreceipt, btnguestledger, btnguestbalance, btnguestloyaltyledger, btnloyaltysummary;
        private System.Windows.Forms.TabPage tabcards;
        private System.Windows.Forms.FlowLayoutPanel flpcards;
        private System.Windows.Forms.Button btnlivecard, btncardregister, btncashiercoll, btncardsummary, btncardanalysis, btntransactionregister, btntransactionledger, button3, btninoutstockreport;
        private System.Windows.Forms.TabPage tabutility;
        private System.Windows.Forms.FlowLayoutPanel flputility;
        private System.Windows.Forms.Button btnuserrole, btnsetting, btntools, btnRepostBill, btnratechange, btnCopyRate, btnChangeTaxStructure, btnActiveInactiveItem;
        private System.Windows.Forms.Button btnexit;
        private System.Windows.Forms.Panel pnlstatus;
        /// <summary>Stepped by objmain.incProgressBar()/CancelProgressBar() through global.MDIPOS while Load seeds the tables.</summary>
        public System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer1;
    }
}
