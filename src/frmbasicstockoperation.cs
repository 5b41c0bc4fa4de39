using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Stock Inventory: receipts, issues and physical stock of an inventory item in a store on the business date (POS_INV_ITEM_TRN).</summary>
    public partial class frmbasicstockoperation : Form
    {
        public frmbasicstockoperation()
        {
            InitializeComponent();
            BillTrn.Look(this);
            cboStore.DisplayMember = "s_name";
            cboStore.ValueMember = "S_CODE";
            cboStore.DataSource = BillTrn.Fill("select S_CODE,s_name from POS_STORE_MST order by s_name");
            cboItem.DisplayMember = "Name";
            cboItem.ValueMember = "ID";
            cboItem.DataSource = BillTrn.Fill("select ID,Name from POS_INV_ITEM_MST order by Name");
        }

        string Item => Convert.ToString(cboItem.SelectedValue);
        string Store => Convert.ToString(cboStore.SelectedValue);

        /// <summary>The item's stock on hand (findQOH) and issue rate (getinvitemrate) in the store, and the store's entries of the day.</summary>
        internal void ShowStock(object sender, EventArgs e)
        {
            DateTime dt = global.objmain.Get_SYSDATE().Date;
            lblQOH.Text = global.findQOH(Item, Store, dt).ToString("0.###");
            lblRate.Text = global.getinvitemrate(Item, dt, Store).ToString("0.00");
            grdTrn.DataSource = BillTrn.Fill("select t.Ref_No as [Ref No],i.Name as Item,t.TRN_TYPE as Type,t.qty as Qty,t.Rate from POS_INV_ITEM_TRN t left outer join POS_INV_ITEM_MST i on i.ID=t.Code where t.S_Code=@p0 and t.DT=@p1 order by t.AUTO_ID", Store, dt);
        }

        private void optReceipt_CheckedChanged(object sender, EventArgs e)
        {
            txtRate.Enabled = optReceipt.Checked;
        }

        /// <summary>
        /// Writes a receipt ("GR") at the rate typed, an issue ("IE") at the issue rate, or for a
        /// physical stock count its difference from the stock on hand as an increase ("MI") or a
        /// decrease ("MD"), under the store's next POS_INV_REF number of that type.
        /// </summary>
        internal string SaveStock()
        {
            DateTime dt = global.objmain.Get_SYSDATE().Date;
            if (Item == "" || Store == "") return "Select Store and Item";
            if (!double.TryParse(txtQty.Text, out double qty) || qty < 0 || qty == 0 && !optPhysical.Checked) return "Enter Quantity";
            double rate = global.getinvitemrate(Item, dt, Store);
            if (optReceipt.Checked && !double.TryParse(txtRate.Text, out rate)) return "Enter Rate";
            string type = optReceipt.Checked ? "GR" : optIssue.Checked ? "IE" : "MI";
            if (optPhysical.Checked)
            {
                qty -= global.findQOH(Item, Store, dt);
                if (qty == 0) return "Stock Matches";
                if (qty < 0) { type = "MD"; qty = -qty; }
            }
            string refNo = global.GetNextRefNo(Store, type);
            if (refNo == "") refNo = type + "0001";
            BillTrn.Exec("delete from POS_INV_REF where s_Code=@p0 and TRN_TYPE=@p1", Store, type);
            BillTrn.Exec("insert into POS_INV_REF(s_Code,TRN_TYPE,Ref_no) values(@p0,@p1,@p2)", Store, type, global.GenNextNumber(refNo));
            BillTrn.Exec("insert into POS_INV_ITEM_TRN(Code,S_Code,TRN_TYPE,DT,qty,Rate,Disc,Ref_No) values(@p0,@p1,@p2,@p3,@p4,@p5,0,@p6)", Item, Store, type, dt, qty, rate, refNo);
            txtQty.Text = txtRate.Text = "";
            ShowStock(this, EventArgs.Empty);
            return "Saved " + refNo;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            lblMsg.Text = SaveStock();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
