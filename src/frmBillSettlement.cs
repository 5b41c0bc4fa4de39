/*
 * Settles, cancels, undoes a cancellation or undoes a settlement of one bill, depending on the
 * selected tab. Changing the outlet, the tab or any tab's date refills the bill list through
 * fillBills, filtered by the tab's Tag as status. Typing or choosing a bill shows its total and
 * loads it into the first settlement mode. btnOK re-reads the bill in the tab's status from the
 * date-suffixed table, runs that tab's writes and log entry, then clears the reason and refills
 * the list.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// A bill's settlement, cancellation, undo of a cancellation and undo of a settlement, one tab
    /// each in that order (callers remove the tabs they do not want). Each tab lists the bills of
    /// its date in the status its Tag names: pending 'B', cancelled 'C' or paid 'P'.
    /// </summary>
    public partial class frmBillSettlement : Form
    {
        public frmBillSettlement()
        {
            InitializeComponent();
            BillTrn.Look(this);
            // All four dates start at the system date. The grid holds active settlement modes plus
            // editable Amount and Card_No columns; ID is hidden but kept for the receipt insert.
            dtpSettDate.Value = dtpCancelDate.Value = dtpundo.Value = dtpundosettlement.Value = global.objmain.Get_SYSDATE();
            DataTable modes = BillTrn.Fill("select ID,SETT_DESC as Mode from POS_SETTLEMENT_MST where Status='A' order by ID");
            modes.Columns.Add("Amount", typeof(double));
            modes.Columns.Add("Card_No", typeof(string));
            modes.Columns["Mode"].ReadOnly = true;
            modes.Columns["ID"].ColumnMapping = MappingType.Hidden;
            grdSett.DataSource = modes;
            BillTrn.BindPOS(cboSettPOS);
        }

        /// <summary>
        /// Takes the first date picker on the selected tab; each tab in the designer has exactly
        /// one.
        /// </summary>
        DateTimePicker TabDate => tabControl1.SelectedTab.Controls.OfType<DateTimePicker>().First();

        private void fillBills(object sender, EventArgs e)
        {
            // Guards against the case where no tab is selected, which would make TabDate fail.
            if (tabControl1.SelectedTab == null) return;
            cboSettBillNo.Items.Clear();
            cboSettBillNo.Items.AddRange(BillTrn.Fill("select BILL_NO from POS_BILL_TRN_DATA where POSID=@p0 and DT=@p1 and STS=@p2 order by BILL_NO",
                Convert.ToString(cboSettPOS.SelectedValue), TabDate.Value.Date, tabControl1.SelectedTab.Tag).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        /// <summary>Shows the bill's total and offers it all in the first mode.</summary>
        private void cboSettBillNo_TextChanged(object sender, EventArgs e)
        {
            // This runs on every text change. When there is no match, FirstOrDefault gives null
            // and the label becomes "".
            lblAmount.Text = Convert.ToString(BillTrn.Fill("select TOTAL from POS_BILL_TRN_DATA where POSID=@p0 and DT=@p1 and BILL_NO=@p2", Convert.ToString(cboSettPOS.SelectedValue), TabDate.Value.Date, cboSettBillNo.Text)
                .Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault());
            DataTable modes = (DataTable)grdSett.DataSource;
            foreach (DataRow dr in modes.Rows) { dr["Amount"] = DBNull.Value; dr["Card_No"] = DBNull.Value; }
            // All modes are cleared first and then the whole total goes into the first row. For
            // example, a total of 450 puts 450 in row 0 and blank amounts everywhere else.
            if (modes.Rows.Count > 0 && lblAmount.Text != "") modes.Rows[0]["Amount"] = Convert.ToDouble(lblAmount.Text);
        }

        /// <summary>Runs the selected tab's job on the chosen bill.</summary>
        internal void btnOK_Click(object sender, EventArgs e)
        {
            TabPage tab = tabControl1.SelectedTab;
            string pos = Convert.ToString(cboSettPOS.SelectedValue), bill = cboSettBillNo.Text, h = BillTrn.Tbl(TabDate.Value);
            DateTime dt = TabDate.Value.Date;
            object[] key = { pos, dt, bill };
            const string of = " where POSID=@p0 and DT=@p1 and BILL_NO=@p2";
            // @p3 is the tab's Tag, so a bill whose status changed since the list was filled
            // reports "Bill Not Found".
            DataTable b = BillTrn.Fill("select TOTAL from POS_BILL_TRN" + h + of + " and STS=@p3", pos, dt, bill, tab.Tag);
            if (b.Rows.Count == 0)
            {
                MessageBox.Show("Bill Not Found", Text);
                return;
            }
            if (tab == tabSettle)
            {
                DataRow[] paid = ((DataTable)grdSett.DataSource).Rows.Cast<DataRow>().Where(r => r["Amount"] != DBNull.Value && Convert.ToDouble(r["Amount"]) != 0).ToArray();
                double tender = paid.Sum(r => Convert.ToDouble(r["Amount"]));
                // The sum is compared to two places. For example, a total of 450 with cash 300 and
                // card 149.50 gives -0.5 and is rejected.
                if (Math.Round(tender - Convert.ToDouble(b.Rows[0][0]), 2) != 0)
                {
                    MessageBox.Show("Settlement Amount Does Not Match The Bill Amount", Text);
                    return;
                }
                // One receipt row is written per mode with a non-zero amount. The parameters run
                // in this order: @p3 property, @p4 mode ID, @p5 amount, @p6 card, @p7 system date,
                // @p8 user and @p9 IP.
                foreach (DataRow r in paid)
                    BillTrn.Exec("insert into POS_REC_TRN" + h + "(PROPERTY_ID,POSID,DT,BILL_NO,SETTID,Amount,SETT_TYP,CC_No,SETT_DATE,UID,IPADD) values(@p3,@p0,@p1,@p2,@p4,@p5,'B',@p6,@p7,@p8,@p9)",
                        pos, dt, bill, global.objmain.Get_PropertyId(), r["ID"], r["Amount"], r["Card_No"], global.objmain.Get_SYSDATE(), global.objmain.GetUID(), global.objmain.Get_IPADD());
                BillTrn.Exec("update POS_BILL_TRN" + h + " set STS='P',Tender=@p3" + of, pos, dt, bill, tender);
            }
            else if (tab == tabCancel)
            {
                if (txtReason.Text.Trim() == "")
                {
                    MessageBox.Show("Reason Can't be Blank", Text);
                    return;
                }
                if (!BillTrn.Otp(pos, dt, bill, (ph, br, amt, u, otp) => global.sendWhatsappBillCancel(ph, br, bill, amt, u, txtReason.Text, otp))) return;
                // The reason fills both Remark and Reason. DV_Time takes the local clock, not the
                // system date.
                BillTrn.Exec("update POS_BILL_TRN" + h + " set STS='C',Remark=@p3,Reason=@p3,AUID=@p4,DV_Time=@p5" + of, pos, dt, bill, txtReason.Text, global.objmain.GetUID(), DateTime.Now);
                // Orders linked by Bill_No follow the bill's status; the key array supplies @p0 to
                // @p2.
                BillTrn.Exec("update POS_ORDER_TRN" + h + " set STS='C' where POSID=@p0 and DT=@p1 and Bill_No=@p2", key);
                global.InsertTransactionLog("UPD", "BILL CANCEL", txtReason.Text, bill, "S", "T");
            }
            else if (tab == tabUndo)
            {
                // Undoing a cancellation needs no OTP and returns both the bill and its orders to
                // 'B'.
                BillTrn.Exec("update POS_BILL_TRN" + h + " set STS='B'" + of, key);
                BillTrn.Exec("update POS_ORDER_TRN" + h + " set STS='B' where POSID=@p0 and DT=@p1 and Bill_No=@p2", key);
                global.InsertTransactionLog("UPD", "BILL UNDO", "", bill, "S", "T");
            }
            else
            {
                // Any tab other than the three above lands here. After the OTP, the receipts are
                // deleted and the bill goes back to pending with Tender cleared.
                if (!BillTrn.Otp(pos, dt, bill, (ph, br, amt, u, otp) => global.sendWhatsappUndoSettlement(ph, br, bill, amt, u, otp))) return;
                BillTrn.Exec("delete from POS_REC_TRN" + h + of, key);
                BillTrn.Exec("update POS_BILL_TRN" + h + " set STS='B',Tender=null" + of, key);
                global.InsertTransactionLog("UPD", "BILL UNDO SETTLEMENT", "", bill, "S", "T");
            }
            txtReason.Text = "";
            fillBills(sender, e);
            // Clearing the text fires cboSettBillNo_TextChanged, which re-reads the total for an
            // empty number and blanks the grid amounts.
            cboSettBillNo.Text = "";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
