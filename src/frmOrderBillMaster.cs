using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Restaurant
{
    /// <summary>
    /// KOT and bill formats of each outlet (POS_POS_MST) and the next KOT and bill numbers
    /// (POS_Config.ORD_REFNO, BILL_REFNO), which the KOT and bill screens take and advance.
    /// </summary>
    public partial class frmOrderBillMaster : frmMasterEditor
    {
        public frmOrderBillMaster() : base("KOT / Bill", "POS_POS_MST", "ID",
            new MasterField("POS_DESC", "Outlet") { ReadOnly = true }, new MasterField("Order_Format", "KOT Format") { Number = true },
            new MasterField("Bill_Format", "Bill Format") { Number = true })
        {
            Status = null;
            AllowNew = false;
            Fixed["Property_ID"] = global.objmain.Get_PropertyId();
            InitializeComponent();
            foreach (DataRow dr in BillTrn.Fill("select ORD_REFNO,BILL_REFNO from POS_Config").Rows)
            {
                txtKotNo.Text = dr["ORD_REFNO"].ToString();
                txtBillNo.Text = dr["BILL_REFNO"].ToString();
            }
        }

        /// <summary>A next number is letters then digits (GenNextNumber counts on the digits) and no KOT or bill has it yet.</summary>
        protected override string CheckRow(Dictionary<string, object> v)
        {
            if (!Regex.IsMatch(txtKotNo.Text.Trim(), @"^\D*\d+$") || !Regex.IsMatch(txtBillNo.Text.Trim(), @"^\D*\d+$")) return "KOT and Bill No must end in digits";
            if (BillTrn.Fill("select ORDER_NO from POS_ORDER_TRN_DATA where ORDER_NO=@p0", txtKotNo.Text.Trim()).Rows.Count > 0) return "KOT No " + txtKotNo.Text.Trim() + " is already used";
            if (BillTrn.Fill("select BILL_NO from POS_BILL_TRN_DATA where BILL_NO=@p0", txtBillNo.Text.Trim()).Rows.Count > 0) return "Bill No " + txtBillNo.Text.Trim() + " is already used";
            return "";
        }

        protected override void RowSaved(SqlTransaction trn, Dictionary<string, object> v)
        {
            Exec(trn, "update POS_Config set ORD_REFNO=@p0,BILL_REFNO=@p1", txtKotNo.Text.Trim(), txtBillNo.Text.Trim());
        }
    }
}
