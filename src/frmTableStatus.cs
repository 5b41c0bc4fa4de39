using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Every active table of each outlet, coloured as the start panel's table chart colours it.</summary>
    public partial class frmTableStatus : Form
    {
        public frmTableStatus()
        {
            InitializeComponent();
            BillTrn.Look(this);
        }

        /// <summary>
        /// A table's state on the business date: Blue when one of its orders is on a bill in status
        /// 'B' (amount the bill's Total), else Red when it has an open order (amount the items of its
        /// open orders), else White. stw comes from the bill or order found.
        /// </summary>
        internal static Color findcolor(string posId, string tableNo, out string stw, out double amount)
        {
            object[] v = { global.objmain.Get_PropertyId(), global.objmain.Get_SYSDATE().Date, posId, tableNo };
            stw = "";
            amount = 0;
            DataTable t = BillTrn.Fill("select Total,Stw from POS_BILL_TRN where property_id=@p0 and dt=@p1 and POSID=@p2 and Bill_no in(select Bill_no from POS_order_trn where property_id=@p0 and dt=@p1 and POSID=@p2 and tbl=@p3) and sts='B'", v);
            Color color = Color.Blue;
            if (t.Rows.Count == 0)
            {
                t = BillTrn.Fill("select (select sum(ITEM_AMT) from POS_ITEM_TRN where property_id=@p0 and dt=@p1 and POSID=@p2 and Order_no in(select Order_No from POS_Order_Trn where property_id=@p0 and dt=@p1 and POSID=@p2 and tbl=@p3 and STS='O')) as Total,stw from POS_ORDER_TRN where property_id=@p0 and dt=@p1 and POSID=@p2 and tbl=@p3 and STS='O'", v);
                color = t.Rows.Count == 0 ? Color.White : Color.Red;
            }
            if (t.Rows.Count == 0) return color;
            stw = t.Rows[0]["Stw"].ToString();
            if (t.Rows[0]["Total"] != DBNull.Value) amount = Convert.ToDouble(t.Rows[0]["Total"]);
            return color;
        }

        /// <summary>Colours a table button (Tag the table number) and adds its steward and amount when it is open or billed.</summary>
        internal static void ShowState(Control btn, string posId)
        {
            btn.BackColor = findcolor(posId, btn.Tag.ToString(), out string stw, out double amount);
            if (btn.BackColor == Color.White) return;
            btn.ForeColor = Color.White;
            btn.Text += (stw != "" ? "\nStw: " + stw : "") + "\nAmount: " + amount.ToString("0.00");
        }

        /// <summary>One button per active table, outlet by outlet, each outlet under its name.</summary>
        internal void LoadTables(object sender, EventArgs e)
        {
            pnlTable.Controls.Clear();
            string pos = null;
            foreach (DataRow dr in BillTrn.Fill("select t.POSID,p.POS_DESC,t.Table_No from POS_Table_MST t inner join POS_POS_MST p on p.ID=t.POSID where t.status='A' order by p.ID,t.Ttop,t.Table_No").Rows)
            {
                if (dr["POSID"].ToString() != pos)
                {
                    pos = dr["POSID"].ToString();
                    pnlTable.Controls.Add(new Label { Text = dr["POS_DESC"].ToString(), Size = new Size(pnlTable.Width - 30, 25), Font = new Font("Arial", 11, FontStyle.Bold), BackColor = Color.Transparent });
                }
                Button btn = new Button { Tag = dr["Table_No"].ToString(), Text = dr["Table_No"].ToString(), Size = new Size(95, 90), ForeColor = Color.DarkGreen };
                pnlTable.Controls.Add(btn);
                ShowState(btn, pos);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
