using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// KOT entry, one form for every outlet type (frmKotGenRoom, frmKotGenHD, frmKotGenRetail and
    /// frmKotGenTA are this form). Get_StrPosType decides the rest: 0 a table of POS_Table_MST,
    /// 3 a room, 4 the delivery guest (POS_Guest by phone); take away (2) and retail (5) have no
    /// table and their KOT number stands as the table. A KOT without a table is billed as it is saved.
    /// </summary>
    public partial class frmKotGenRest : Form
    {
        const string ItemSql = "select a.ID,a.Item_Desc,a.Item_Open,r.Rate,r.TAXID,c.GRPID from POS_ITEM_MST a inner join POS_ITEM_RATE r on r.ITEMID=a.ID left outer join POS_CAT_MST c on a.CATID=c.ID where a.Status=1 and r.POSID=@p0";
        int postyp;
        bool HasTable => postyp == 0 || postyp == 3;

        public frmKotGenRest()
        {
            InitializeComponent();
            BillTrn.Look(this);
        }

        private void frmKotGenRest_Load(object sender, EventArgs e)
        {
            try
            {
                postyp = global.objmain.Get_StrPosType();
                lblOutlet.Text = global.objmain.Get_strPosName();
                global.LoadResataurantVariable();
                if (postyp == 0)
                    foreach (DataRow dr in BillTrn.Fill("select Table_No from POS_Table_MST where POSID=@p0 and status='A' order by Ttop,Table_No", global.objmain.Get_strPosCode()).Rows)
                        cbotable.Items.Add(dr[0].ToString());
                lblTable.Text = postyp == 3 ? "Room" : "Table";
                lblTable.Visible = cbotable.Visible = HasTable;
                pnlGuest.Visible = postyp == 4;
                cbostw.DisplayMember = "Name";
                cbostw.ValueMember = "USERID";
                cbostw.DataSource = BillTrn.Fill("select USERID,Name from POS_EMP_MST where status='A' order by Name");
                cbostw.SelectedIndex = -1;
                FillButtons(pnlCat, BillTrn.Fill("select ID,CAT_DESC from POS_CAT_MST where Status='A' order by CAT_DESC"), btnCat_Click);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>One button per row (Tag the first column, Text the second if any) in a scrolling panel.</summary>
        internal static void FillButtons(FlowLayoutPanel pnl, DataTable t, EventHandler click)
        {
            pnl.Controls.Clear();
            foreach (DataRow dr in t.Rows)
            {
                Button b = new Button { Tag = dr[0].ToString(), Text = dr[t.Columns.Count > 1 ? 1 : 0].ToString(), Size = new Size(110, 60), BackColor = Color.Beige, ForeColor = Color.DarkBlue, Font = new Font("Arial", 9, FontStyle.Bold) };
                b.Click += click;
                pnl.Controls.Add(b);
            }
        }

        /// <summary>The on-screen keyboard's text, "" when it is closed without one.</summary>
        internal static string Keyboard()
        {
            global.objmain.Set_ReturnValue("");
            global.objmain.Set_Numkey("OCTOUCH");
            new frmkeyboard().ShowDialog();
            return global.objmain.Get_ReturnValue();
        }

        private void btnCat_Click(object sender, EventArgs e)
        {
            FillButtons(pnlItem, BillTrn.Fill(ItemSql + " and a.CATID=@p1 order by a.Item_Desc", global.objmain.Get_strPosCode(), ((Button)sender).Tag), btnItem_Click);
        }

        private void btnItem_Click(object sender, EventArgs e)
        {
            AddItem(Convert.ToInt32(((Button)sender).Tag));
        }

        /// <summary>
        /// Adds one of the item at the outlet's rate, or one more of a line already taken. An open
        /// item gets its own line, with the name and rate typed on the keyboard.
        /// </summary>
        internal void AddItem(int id)
        {
            DataTable t = BillTrn.Fill(ItemSql + " and a.ID=@p1", global.objmain.Get_strPosCode(), id);
            if (t.Rows.Count == 0) return;
            DataRow dr = t.Rows[0];
            string name = dr["Item_Desc"].ToString();
            double rate = Convert.ToDouble(dr["Rate"]);
            bool open = Convert.ToBoolean(dr["Item_Open"]);
            DataGridViewRow line = grd.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => !open && r.Cells["ItemID"].Value.ToString() == id.ToString() && !(bool)r.Cells["Open"].Value);
            if (line != null)
                line.Cells["Qty"].Value = Convert.ToDouble(line.Cells["Qty"].Value) + 1;
            else
            {
                if (open)
                {
                    name = Keyboard();
                    if (name == "" || !double.TryParse(Keyboard(), out rate)) return;
                }
                grd.Rows.Add(id, name, rate.ToString("0.00"), 1, "", "", dr["TAXID"], dr["GRPID"], open);
            }
            ShowTotal();
        }

        void ShowTotal()
        {
            double total = 0, qty;
            foreach (DataGridViewRow r in grd.Rows)
            {
                if (!double.TryParse(Convert.ToString(r.Cells["Qty"].Value), out qty) || qty <= 0) r.Cells["Qty"].Value = qty = 1;
                r.Cells["Amount"].Value = (qty * Convert.ToDouble(r.Cells["Rate"].Value)).ToString("0.00");
                total += qty * Convert.ToDouble(r.Cells["Rate"].Value);
            }
            lblTotal.Text = total.ToString("0.00");
        }

        private void grd_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ShowTotal();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grd.CurrentRow != null) grd.Rows.Remove(grd.CurrentRow);
            ShowTotal();
        }

        /// <summary>The delivery guest already known by the phone number fills the name and address.</summary>
        private void txtPhone_Leave(object sender, EventArgs e)
        {
            foreach (DataRow dr in BillTrn.Fill("select * from POS_Guest where Phone=@p0", txtPhone.Text.Trim()).Rows)
            {
                txtName.Text = dr["GuestName"].ToString();
                txtAdd1.Text = dr["address_Line1"].ToString();
                txtAdd2.Text = dr["address_Line2"].ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveKot();
        }

        /// <summary>
        /// Saves the lines as a new open KOT numbered from POS_Config.ORD_REFNO (POS_ORDER_TRN with
        /// its lines in POS_ITEM_TRN, open items' names in POS_Item_Deviation), prints it to the
        /// kitchen and clears the screen. Returns the KOT number, "" when nothing was saved.
        /// </summary>
        internal string SaveKot()
        {
            string pos = global.objmain.Get_strPosCode(), tbl = cbotable.Text.Trim(), guest = "";
            int pax;
            int.TryParse(txtPax.Text, out pax);
            string err = grd.Rows.Count == 0 ? "Select Items" : HasTable && tbl == "" ? "Select " + lblTable.Text
                : postyp == 4 && txtPhone.Text.Trim() == "" ? "Enter Guest Phone" : global.g_strstwmandatory && cbostw.SelectedIndex < 0 ? "Select Steward"
                : global.g_strcovermandatory && pax == 0 ? "Enter Pax" : "";
            if (err != "")
            {
                MessageBox.Show(err, "KOT");
                return "";
            }
            ShowTotal();
            string ord = global.FindNextRefNo("ORD_REFNO");
            if (ord == "") return "";
            BillTrn.Exec("update POS_Config set ORD_REFNO=@p0", global.GenNextNumber(ord));
            if (!HasTable) tbl = ord;
            if (postyp == 4)
            {
                object[] g = { txtName.Text, txtPhone.Text.Trim(), txtAdd1.Text, txtAdd2.Text };
                BillTrn.Exec("update POS_Guest set GuestName=@p0,address_Line1=@p2,address_Line2=@p3 where Phone=@p1", g);
                BillTrn.Exec("insert into POS_Guest(GuestName,Phone,address_Line1,address_Line2) select @p0,@p1,@p2,@p3 where not exists(select * from POS_Guest where Phone=@p1)", g);
                guest = BillTrn.Fill("select max(ID) from POS_Guest where Phone=@p0", g[1]).Rows[0][0].ToString();
            }
            DateTime dt = global.objmain.Get_SYSDATE().Date;
            BillTrn.Exec("insert into POS_ORDER_TRN(PROPERTY_ID,POSID,DT,ORDER_NO,Tbl,Stw,Room,Pax,STS,GUEST,Shift,Time,UID,POS_CODE) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,'O',@p8,@p9,@p10,@p11,@p1)",
                global.objmain.Get_PropertyId(), pos, dt, ord, tbl, Convert.ToString(cbostw.SelectedValue), postyp == 3 ? tbl : "", pax, guest, global.objmain.Get_Shift(), DateTime.Now, global.objmain.GetUID());
            int sn = 0;
            foreach (DataGridViewRow r in grd.Rows)
            {
                object[] v = { global.objmain.Get_PropertyId(), pos, dt, ord, ++sn, r.Cells["ItemID"].Value, r.Cells["Qty"].Value, r.Cells["Rate"].Value, r.Cells["Amount"].Value, r.Cells["TaxID"].Value, Convert.ToString(r.Cells["Remark"].Value), r.Cells["GrpID"].Value, r.Cells["Item"].Value };
                BillTrn.Exec("insert into POS_ITEM_TRN(Property_ID,POSID,DT,ORDER_NO,S_NO,ITEMID,ITEM_QTY,ITEM_RATE,ITEM_AMT,ITEM_DISC,ITEM_DISCTYP,TAXID,ITEM_REMARK,Order_Rate,ITEM_TYP,MAIN_ITEM,GRPID,STS,COMP_TYPE,ITEM_CODE,POS_CODE) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,0,'',@p9,@p10,@p7,'',0,@p11,'O','',@p5,@p1)", v);
                if ((bool)r.Cells["Open"].Value)
                    BillTrn.Exec("insert into POS_Item_Deviation(Property_ID,POSID,DT,Order_No,ItemID,S_No,Item_Desc) values(@p0,@p1,@p2,@p3,@p5,@p4,@p12)", v);
            }
            new OrderPrint().PrintOrder(dt, pos, ord, false, "");
            if (!HasTable)
            {
                // Bill Generation lists only outlets with tables: a KOT without one is billed as it is saved.
                frmBillGen bill = new frmBillGen();
                bill.cbotable.Text = ord;
                bill.btnSave_Click(this, EventArgs.Empty);
            }
            btnClear_Click(this, EventArgs.Empty);
            return ord;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            grd.Rows.Clear();
            // A bound list is cleared only by a second SelectedIndex = -1: the steward is set twice.
            cbotable.SelectedIndex = cbostw.SelectedIndex = -1;
            cbotable.Text = txtPax.Text = txtPhone.Text = txtName.Text = txtAdd1.Text = txtAdd2.Text = "";
            cbostw.SelectedIndex = -1;
            lblTotal.Text = "0.00";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
