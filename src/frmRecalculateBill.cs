using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant
{
    public partial class frmRecalculateBill : Form
    {
        public frmRecalculateBill()
        {
            InitializeComponent();
            BillTrn.Look(this);
            BillTrn.BindPOS(cboPOS);
            cboPOS.Text = "";
            dtpFrom.Value = dtpTo.Value = global.objmain.Get_SYSDATE();
        }

        public string Flag = "";

        /// <summary>Flag "B": recomputes the totals and taxes of every bill of the outlet (blank: all) in the date range.</summary>
        internal void btnOK_Click(object sender, EventArgs e)
        {
            DataTable bills = BillTrn.Fill("select POSID,DT,BILL_NO from POS_BILL_TRN_DATA where DT>=@p0 and DT<=@p1" + (cboPOS.Text == "" ? "" : " and POSID=@p2"),
                dtpFrom.Value.Date, dtpTo.Value.Date, Convert.ToString(cboPOS.SelectedValue));
            foreach (DataRow dr in bills.Rows)
                BillTrn.Recalculate(dr["POSID"].ToString(), Convert.ToDateTime(dr["DT"]), dr["BILL_NO"].ToString());
            lblMsg.Text = bills.Rows.Count + " Bill(s) Recalculated";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>What the bill screens share: their SQL, a bill's figures from its lines, their look.</summary>
    internal static class BillTrn
    {
        /// <summary>Rows of the business date are in the live tables, older ones in _HIS (as frmChangeBillDate reads them).</summary>
        internal static string Tbl(DateTime dt) => dt.Date == global.objmain.Get_SYSDATE().Date ? "" : "_HIS";

        static SqlCommand Cmd(string sql, object[] v)
        {
            SqlCommand cmd = new SqlCommand(sql, global.conn);
            for (int i = 0; i < v.Length; i++) cmd.Parameters.AddWithValue("@p" + i, v[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Runs sql with its values bound to @p0, @p1, ...</summary>
        internal static DataTable Fill(string sql, params object[] v)
        {
            DataTable dt = new DataTable();
            new SqlDataAdapter(Cmd(sql, v)).Fill(dt);
            return dt;
        }

        internal static void Exec(string sql, params object[] v) => Cmd(sql, v).ExecuteNonQuery();

        /// <summary>Outlets of POS_POS_MST, the session's outlet chosen.</summary>
        internal static void BindPOS(ComboBox cbo)
        {
            cbo.DisplayMember = "POS_DESC";
            cbo.ValueMember = "ID";
            cbo.DataSource = Fill("select ID,POS_DESC from POS_POS_MST order by ID");
            if (global.objmain.Get_strPosCode() != "") cbo.SelectedValue = Convert.ToInt32(global.objmain.Get_strPosCode());
        }

        /// <summary>A bill's live lines (ORDER_NO, S_NO, ITEM_QTY, ITEM_RATE, ITEM_DISC, TAXID) found through its orders.</summary>
        internal static string Lines(string h, string orders) => "select a.ORDER_NO,a.S_NO,a.ITEMID,b.Item_Desc,a.ITEM_QTY,a.ITEM_RATE,a.ITEM_DISC,a.TAXID from POS_ITEM_TRN" + h
            + " a,POS_ITEM_MST b where a.ITEMID=b.ID and a.POSID=@p0 and a.DT=@p1 and isnull(a.STS,'')<>'C' and a.ORDER_NO in (select ORDER_NO from POS_ORDER_TRN" + h
            + " where POSID=@p0 and DT=@p1 and " + orders + ") order by a.ORDER_NO,a.S_NO";

        internal class Figures
        {
            public double Sub, Disc, Taxable, NonTax, Round, Total;
            public double[] Tax = new double[4];
            public string[] Names = new string[4];
            public Dictionary<string, double[]> ByName = new Dictionary<string, double[]>();
        }

        /// <summary>
        /// A bill's figures from its lines: amount qty x rate, discount ITEM_DISC percent of it, taxes
        /// from objmain.CalculateTax per line, summed into Tax1..Tax4 by the names POS_Config gives
        /// them. Each line gets its taxes in the columns T0..T3. The total is rounded to the rupee
        /// when Round_DBL is set: up for Round_BY 'U', down for 'D', else to the nearest.
        /// </summary>
        internal static Figures Compute(DataTable lines)
        {
            Figures f = new Figures();
            DataRow cfg = Fill("select TAX1,TAX2,TAX3,TAX4,Round_DBL,Round_BY from POS_Config").Rows[0];
            for (int i = 0; i < 4; i++) { f.Names[i] = cfg[i].ToString(); lines.Columns.Add("T" + i, typeof(double)); }
            foreach (DataRow dr in lines.Rows)
            {
                double amt = Convert.ToDouble(dr["ITEM_QTY"]) * Convert.ToDouble(dr["ITEM_RATE"]), disc = amt * (dr["ITEM_DISC"] == DBNull.Value ? 0 : Convert.ToDouble(dr["ITEM_DISC"])) / 100, tax = 0;
                for (int i = 0; i < 4; i++) dr["T" + i] = 0.0;
                foreach (string t in global.objmain.CalculateTax(dr["TAXID"].ToString(), amt.ToString(), disc.ToString(), null).Split((char)2).Where(t => t != ""))
                {
                    string[] p = t.Split((char)1);
                    double on = Convert.ToDouble(p[2]), ta = Convert.ToDouble(p[1]);
                    int i = Array.IndexOf(f.Names, p[0]);
                    if (i >= 0) { dr["T" + i] = (double)dr["T" + i] + ta; f.Tax[i] += ta; }
                    if (!f.ByName.ContainsKey(p[0])) f.ByName[p[0]] = new double[2];
                    f.ByName[p[0]][0] += on;
                    f.ByName[p[0]][1] += ta;
                    tax += ta;
                }
                f.Sub += amt;
                f.Disc += disc;
                if (tax != 0) f.Taxable += amt - disc; else f.NonTax += amt - disc;
            }
            double gross = Math.Round(f.Sub - f.Disc + f.Tax.Sum(), 2), total = gross;
            if (cfg["Round_DBL"] != DBNull.Value && Convert.ToBoolean(cfg["Round_DBL"]))
                total = cfg["Round_BY"].ToString() == "U" ? Math.Ceiling(gross) : cfg["Round_BY"].ToString() == "D" ? Math.Floor(gross) : Math.Round(gross, MidpointRounding.AwayFromZero);
            f.Round = Math.Round(total - gross, 2);
            f.Total = total;
            return f;
        }

        /// <summary>Stores a bill's figures from its lines: the bill row, its POS_TAX_TRN rows and each line's ITEM_TAX1..4.</summary>
        internal static void Recalculate(string pos, DateTime dt, string billNo)
        {
            string h = Tbl(dt);
            DataTable lines = Fill(Lines(h, "Bill_No=@p2"), pos, dt.Date, billNo);
            Figures f = Compute(lines);
            foreach (DataRow dr in lines.Rows)
                Exec("update POS_ITEM_TRN" + h + " set ITEM_AMT=@p0,ITEM_TAX1=@p1,ITEM_TAX2=@p2,ITEM_TAX3=@p3,ITEM_TAX4=@p4 where POSID=@p5 and DT=@p6 and ORDER_NO=@p7 and S_NO=@p8",
                    Convert.ToDouble(dr["ITEM_QTY"]) * Convert.ToDouble(dr["ITEM_RATE"]), dr["T0"], dr["T1"], dr["T2"], dr["T3"], pos, dt.Date, dr["ORDER_NO"], dr["S_NO"]);
            Exec("update POS_BILL_TRN" + h + " set SUB_TOTAL=@p0,DISC=@p1,Taxable=@p2,NonTaxable=@p3,TAX1=@p4,TAX2=@p5,TAX3=@p6,TAX4=@p7,ROUNDOFF=@p8,TOTAL=@p9 where POSID=@p10 and DT=@p11 and BILL_NO=@p12",
                f.Sub, f.Disc, f.Taxable, f.NonTax, f.Tax[0], f.Tax[1], f.Tax[2], f.Tax[3], f.Round, f.Total, pos, dt.Date, billNo);
            Exec("delete from POS_TAX_TRN" + h + " where POSID=@p0 and DT=@p1 and BILL_NO=@p2", pos, dt.Date, billNo);
            foreach (var t in f.ByName)
                Exec("insert into POS_TAX_TRN" + h + "(PROPERTY_ID,POSID,DT,BILL_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT) select @p0,@p1,@p2,@p3,min(ID),@p4,@p5,0 from POS_TAXCODE where TaxName=@p6",
                    global.objmain.Get_PropertyId(), pos, dt.Date, billNo, t.Value[0], t.Value[1], t.Key);
        }

        /// <summary>
        /// With WhatsApp on (POS_Config.ACT_WHATS) and a guest phone on the bill: sends a fresh one-time
        /// password by send(phone, branch, amount, user, password) and asks for it on the keyboard;
        /// true only when it is typed back. Otherwise true, nothing asked.
        /// </summary>
        internal static bool Otp(string pos, DateTime dt, string billNo, Func<string, string, string, string, string, bool> send)
        {
            DataTable g = Fill("select b.Phone,a.TOTAL from POS_BILL_TRN" + Tbl(dt) + " a,POS_Guest b,POS_Config c where a.GUEST=b.ID and c.ACT_WHATS=1 and isnull(b.Phone,'')<>'' and a.POSID=@p0 and a.DT=@p1 and a.BILL_NO=@p2", pos, dt.Date, billNo);
            if (g.Rows.Count == 0) return true;
            string otp = new Random().Next(1000, 10000).ToString();
            if (!send(g.Rows[0][0].ToString(), global.objmain.getCompName(), Convert.ToDouble(g.Rows[0][1]).ToString("0.00"), global.objmain.GetUID(), otp)) return false;
            if (frmKotGenRest.Keyboard() == otp) return true;
            MessageBox.Show("Wrong Password", "Password");
            return false;
        }

        /// <summary>The touch forms' look: label colours, gradient buttons and a gradient background.</summary>
        internal static void Look(Form frm)
        {
            global.setFormLabel(frm);
            Bitmap bmp = new Bitmap(100, 40);
            using (Graphics g = Graphics.FromImage(bmp))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, 100, 40), global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                g.FillRectangle(brush, 0, 0, 100, 40);
            Action<Control> paint = null;
            paint = c =>
            {
                foreach (Control ctl in c.Controls)
                {
                    if (ctl is Button) { ctl.BackgroundImage = bmp; ctl.BackgroundImageLayout = ImageLayout.Stretch; ctl.ForeColor = global.objmain.Get_btnForecolor(); }
                    paint(ctl);
                }
            };
            paint(frm);
            frm.Paint += (s, e) =>
            {
                if (frm.ClientRectangle.Width == 0 || frm.ClientRectangle.Height == 0) return;
                using (LinearGradientBrush brush = new LinearGradientBrush(frm.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90f))
                    e.Graphics.FillRectangle(brush, frm.ClientRectangle);
            };
        }
    }
}
