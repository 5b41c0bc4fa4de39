/*
 * Lists the bill or order numbers for the chosen outlet and date, then prints the chosen one
 * again. The form title picks the mode. A title starting with "Bill" reads POS_BILL_TRN_DATA, asks
 * for an OTP and prints through PrintBill. Any other title reads POS_ORDER_TRN_DATA and prints
 * through OrderPrint. The designer wires fillNo to form load, outlet change and date change.
 * FormatBill builds the bill text, and PrintBill turns it into printer bytes and sends it to each
 * bill printer.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Restaurant.Reports;

namespace Restaurant
{
    /// <summary>Prints a bill ("Bill Reprint") or a KOT ("KOT Reprint"/"Kitchen Reprint") again; the title says which.</summary>
    public partial class frmBillReprint : Form
    {
        public frmBillReprint()
        {
            InitializeComponent();
            BillTrn.Look(this);
            // The date is set before the outlets are bound, so a date change here may run fillNo
            // while cboPOS has no value; Convert.ToString then yields "" for the outlet.
            dtpDate.Value = global.objmain.Get_SYSDATE();
            BillTrn.BindPOS(cboPOS);
        }

        /// <summary>
        /// Read from Text on every call, so a caller that sets the title after construction changes
        /// which table is listed and how printing goes.
        /// </summary>
        bool BillMode => Text.StartsWith("Bill");

        private void fillNo(object sender, EventArgs e)
        {
            cboNo.Items.Clear();
            // @p0 is the outlet id and @p1 only the date part. The list is rebuilt from scratch,
            // so any earlier pick is lost.
            cboNo.Items.AddRange(BillTrn.Fill(BillMode ? "select BILL_NO from POS_BILL_TRN_DATA where POSID=@p0 and DT=@p1 order by BILL_NO" : "select ORDER_NO from POS_ORDER_TRN_DATA where POSID=@p0 and DT=@p1 order by ORDER_NO",
                Convert.ToString(cboPOS.SelectedValue), dtpDate.Value.Date).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        internal void btnPrint_Click(object sender, EventArgs e)
        {
            // Only an empty number stops here; a typed number is not checked against the list.
            if (cboNo.Text == "") return;
            string pos = Convert.ToString(cboPOS.SelectedValue);
            // Bill mode needs Otp to return true before printing. The callback passes the typed
            // bill number on to the WhatsApp sender.
            if (BillMode && !BillTrn.Otp(pos, dtpDate.Value, cboNo.Text, (ph, br, amt, u, otp) => global.sendWhatsappBillReprint(ph, br, cboNo.Text, amt, u, otp))) return;
            if (BillMode) PrintBill(pos, dtpDate.Value.Date, cboNo.Text, true);
            else new OrderPrint().PrintOrder(dtpDate.Value.Date, pos, cboNo.Text, true, "");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The left text is cut to 28 characters and padded to 30, and the right text is
        /// right-aligned in the remaining LineWidth - 30 columns. Right text longer than that is
        /// not cut, so the line grows.
        /// </summary>
        static string Row(string left, string right) => (left.Length > 28 ? left.Substring(0, 28) : left).PadRight(30) + right.PadLeft(OrderPrint.LineWidth - 30) + "\n";

        /// <summary>The bill as text: company and outlet heading, then lines, totals and taxes by their POS_Config names.</summary>
        internal static string FormatBill(string pos, DateTime dt, string billNo, bool reprint)
        {
            string h = BillTrn.Tbl(dt), rule = new string('-', OrderPrint.LineWidth) + "\n";
            // Rows[0] throws when no bill matches; through PrintBill this ends up in the error
            // log. N1 to N4 are the tax labels used below.
            DataRow b = BillTrn.Fill("select a.*,c.POS_DESC,c.Header,c.Footer,d.TAX1 as N1,d.TAX2 as N2,d.TAX3 as N3,d.TAX4 as N4,(select Name from POS_EMP_MST where UserID=a.Stw) as StwName from POS_BILL_TRN" + h + " a,POS_POS_MST c,POS_Config d where a.POSID=c.ID and a.POSID=@p0 and a.DT=@p1 and a.BILL_NO=@p2", pos, dt, billNo).Rows[0];
            StringBuilder sb = new StringBuilder();
            sb.Append(global.objmain.getCompName()).Append('\n').Append(b["POS_DESC"]).Append('\n');
            if (b["Header"].ToString() != "") sb.Append(b["Header"]).Append('\n');
            sb.Append(reprint ? "BILL\nDUPLICATE\n" : "BILL\n").Append('\f').Append(rule);
            sb.Append(Row("Bill No: " + billNo, "Table: " + b["Tbl"]));
            sb.Append(Row("Date   : " + dt.ToString("dd/MM/yyyy"), "Time: " + (b["Time"] == DBNull.Value ? "" : Convert.ToDateTime(b["Time"]).ToString("HH:mm"))));
            sb.Append(Row("Steward: " + b["StwName"], "Pax: " + b["Pax"])).Append(rule);
            // The amount is qty × rate: qty 1.5 at rate 40 prints "1.5" padded to 5 columns, then
            // 60.00 on the right.
            foreach (DataRow l in BillTrn.Fill(BillTrn.Lines(h, "Bill_No=@p2"), pos, dt, billNo).Rows)
                sb.Append(Row(Convert.ToDouble(l["ITEM_QTY"]).ToString("0.##").PadRight(5) + l["Item_Desc"], (Convert.ToDouble(l["ITEM_QTY"]) * Convert.ToDouble(l["ITEM_RATE"])).ToString("0.00")));
            sb.Append(rule).Append(Row("Sub Total", Convert.ToDouble(b["SUB_TOTAL"]).ToString("0.00")));
            // Zero discount, tax and round-off rows are left out. TAXn is paired with label Nn.
            if (Convert.ToDouble(b["DISC"]) != 0) sb.Append(Row("Discount", Convert.ToDouble(b["DISC"]).ToString("0.00")));
            for (int i = 1; i <= 4; i++)
                if (Convert.ToDouble(b["TAX" + i]) != 0) sb.Append(Row(b["N" + i].ToString(), Convert.ToDouble(b["TAX" + i]).ToString("0.00")));
            if (Convert.ToDouble(b["ROUNDOFF"]) != 0) sb.Append(Row("Round Off", Convert.ToDouble(b["ROUNDOFF"]).ToString("0.00")));
            sb.Append(Row("Grand Total", Convert.ToDouble(b["TOTAL"]).ToString("0.00"))).Append(rule);
            if (b["Footer"].ToString() != "") sb.Append(b["Footer"]).Append('\n');
            return sb.ToString();
        }

        /// <summary>Sends the bill to this machine's bill printers (POS_Printer Flag 'B'); errors go to the error log.</summary>
        internal static void PrintBill(string pos, DateTime dt, string billNo, bool reprint)
        {
            try
            {
                // The text is formatted once and the same bytes go to each printer. An exception
                // from any printer skips the remaining printers, and no matching printer row means
                // nothing prints.
                byte[] bytes = OrderPrint.PrinterBytes(FormatBill(pos, dt, billNo, reprint));
                foreach (DataRow dr in BillTrn.Fill("select Printer from POS_Printer where Flag='B' and MachineName=@p0", global.objmain.Get_MachineName()).Rows)
                    frmReceiptPrinterReport.Print(dr["Printer"].ToString(), bytes);
            }
            catch (Exception ex)
            {
                global.InsertErrorLog("BILLPRINT", ex.Message);
            }
        }
    }
}
