using System.Windows.Forms;

namespace Restaurant
{
    partial class mdipos
    {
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
            ControlPaint.DrawBorder(e.Graphics, this.btntransactionledger.ClientRectangle, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, System.Drawing.SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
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
    }
}
