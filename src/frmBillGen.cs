using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Restaurant
{
    /// <summary>Bill generation: a table's open KOTs (POS_ORDER_TRN STS 'O') become one bill.</summary>
    public partial class frmBillGen : Form
    {
        public frmBillGen()
        {
            InitializeComponent();
            BillTrn.Look(this);
            for (int i = 0; i < grd.ColumnCount; i++) grd.Columns[i].Visible = i >= 3 && i <= 6;
            grd.Columns[3].HeaderText = "Item";
            grd.Columns[4].HeaderText = "Rate";
            grd.Columns[5].HeaderText = "Qty";
            grd.Columns[6].HeaderText = "Amount";
            grd.Columns[3].Width = 260;
            foreach (DataRow dr in BillTrn.Fill("select distinct Tbl from POS_ORDER_TRN where POSID=@p0 and DT=@p1 and STS='O' order by Tbl", global.objmain.Get_strPosCode(), global.objmain.Get_SYSDATE().Date).Rows)
                cbotable.Items.Add(dr["Tbl"].ToString());
        }

        /// <summary>Name of the steward (a user of POS_EMP_MST) by id.</summary>
        string findstewardname(string id)
        {
            return Lookup("select Name from POS_EMP_MST where UserID=@id", id);
        }

        /// <summary>Name of a variant, an item of POS_ITEM_MST, by its code.</summary>
        string findvariantname(string code)
        {
            return Lookup("select Item_Desc from POS_ITEM_MST where ID=@id", code);
        }

        string Lookup(string sql, string id)
        {
            SqlCommand cmd = new SqlCommand(sql, global.conn);
            cmd.Parameters.AddWithValue("@id", id);
            return Convert.ToString(cmd.ExecuteScalar());
        }

        /// <summary>Shows the chosen table's open lines and the bill they would make.</summary>
        private void cbotable_TextChanged(object sender, EventArgs e)
        {
            lblTable.Text = cbotable.Text;
            fillTableOrders();
            BillTrn.Figures f = BillTrn.Compute(BillTrn.Fill(BillTrn.Lines("", "Tbl=@p2 and STS='O'"), global.objmain.Get_strPosCode(), global.objmain.Get_SYSDATE().Date, lblTable.Text));
            grdTotal.Rows.Clear();
            grdTotal.Rows.Add("Sub Total", f.Sub.ToString("0.00"));
            grdTotal.Rows.Add("Discount", f.Disc.ToString("0.00"));
            for (int i = 0; i < 4; i++)
                if (f.Tax[i] != 0) grdTotal.Rows.Add(f.Names[i], f.Tax[i].ToString("0.00"));
            grdTotal.Rows.Add("Round Off", f.Round.ToString("0.00"));
            grdTotal.Rows.Add("Grand Total", f.Total.ToString("0.00"));
        }

        /// <summary>
        /// Makes the bill: the next number of POS_Config.BILL_REFNO, a POS_BILL_TRN row in status 'B'
        /// for the table (steward, pax and guest from its KOTs), the KOTs marked billed with its
        /// number, then its figures and taxes; prints it when POS_Config.Bill_Print is set.
        /// </summary>
        internal void btnSave_Click(object sender, EventArgs e)
        {
            if (grd.Rows.Count == 0) return;
            string pos = global.objmain.Get_strPosCode(), bill = global.FindNextRefNo("BILL_REFNO");
            DateTime dt = global.objmain.Get_SYSDATE().Date;
            BillTrn.Exec("update POS_Config set BILL_REFNO=@p0", global.GenNextNumber(bill));
            BillTrn.Exec("insert into POS_BILL_TRN(PROPERTY_ID,POSID,DT,BILL_NO,STS,IPADD,SHIFT,UID,Time,Tbl,Stw,Pax,GUEST) select @p0,@p1,@p2,@p3,'B',@p4,@p5,@p6,@p7,@p8,min(Stw),max(Pax),min(GUEST) from POS_ORDER_TRN where POSID=@p1 and DT=@p2 and Tbl=@p8 and STS='O'",
                global.objmain.Get_PropertyId(), pos, dt, bill, global.objmain.Get_IPADD(), global.objmain.Get_Shift(), global.objmain.GetUID(), DateTime.Now, lblTable.Text);
            BillTrn.Exec("update POS_ORDER_TRN set Bill_No=@p0,STS='B' where POSID=@p1 and DT=@p2 and Tbl=@p3 and STS='O'", bill, pos, dt, lblTable.Text);
            BillTrn.Recalculate(pos, dt, bill);
            if (Convert.ToBoolean(BillTrn.Fill("select Bill_Print from POS_Config").Rows[0][0]))
                frmBillReprint.PrintBill(pos, dt, bill, false);
            // The bill message to the bill's guest, with the receipt as Doc/Bill.Pdf for the e-mail.
            foreach (DataRow g in BillTrn.Fill("select b.Phone,b.GuestName,b.Email,a.TOTAL from POS_BILL_TRN a,POS_Guest b where a.GUEST=b.ID and a.POSID=@p0 and a.DT=@p1 and a.BILL_NO=@p2", pos, dt, bill).Rows)
            {
                Directory.CreateDirectory(Application.StartupPath + "/Doc");
                using (FileStream fs = new FileStream(Application.StartupPath + "/Doc/Bill.Pdf", FileMode.Create))
                {
                    Document doc = new Document();
                    PdfWriter.GetInstance(doc, fs);
                    doc.Open();
                    foreach (string l in frmBillReprint.FormatBill(pos, dt, bill, false).Replace("\f", "").Split('\n'))
                        doc.Add(new Paragraph(l, FontFactory.GetFont(FontFactory.COURIER, 9)));
                    doc.Close();
                }
                string items = string.Join(", ", BillTrn.Fill(BillTrn.Lines("", "Bill_No=@p2"), pos, dt, bill).Rows.Cast<DataRow>().Select(l => l["Item_Desc"] + " x" + Convert.ToDouble(l["ITEM_QTY"]).ToString("0.##")));
                global.SMSWHATSAPPEMAIL("BILL", g["Phone"].ToString(), items, g["GuestName"].ToString(), bill, Convert.ToDouble(g["TOTAL"]).ToString("0.00"), g["Email"].ToString());
            }
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
