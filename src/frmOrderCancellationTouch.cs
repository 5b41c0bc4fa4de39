/*
 * Lets a touch-screen user pick a table, and optionally one ticket on it, see the ticket's items
 * and totals, and then act on them. The user can cancel them with a reason, mark them NC through
 * the NC KOT button, or, with NC To KOT checked, process unbilled 'Q' tickets through NCTrnKOT.
 * Load sizes the tax table, reads a print setting and builds the table buttons. Table and ticket
 * buttons are created at run time; their clicks refill the ticket panel, the item grid and,
 * through showData, the totals grid. All database work uses the shared global.conn, and the
 * keyboard and selection dialogs hand their answers back through the shared return slot on
 * global.objmain. Both grids are filled from positional string arrays, so showData reads cells by
 * column index.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Restaurant
{
    public partial class frmOrderCancellationTouch : Form
    {
        /// <summary>
        /// Number of active tax codes counted at load. It sizes m_strTax and bounds every loop over
        /// it, so it stays 0, and no tax rows appear, if Load fails before reading it.
        /// </summary>
        private int taxcount = 0;
        /// <summary>
        /// One row per active tax code: column 0 holds the tax name, column 1 the running tax
        /// amount, and column 2 the running figure printed after "On" in the totals grid.
        /// </summary>
        private string[,] m_strTax;
        string comptype = "";
        bool bolreason = false;
        /// <summary>
        /// Read from POS_Config.ModDel_Ord at load; when true, Save does not reprint the cancelled
        /// tickets.
        /// </summary>
        bool bolmodprint = false;
 
        public frmOrderCancellationTouch()
        {
            InitializeComponent();
        }
        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Paints gradient bitmaps as button backgrounds. The first bitmap, sized to the Reason
        /// button, goes to every Button placed directly on the form. Buttons inside the two panels,
        /// including those added at run time, are not in this.Controls and keep their own colours.
        /// </summary>
        private void ColorButton()
        {
            Bitmap objBitmap = new Bitmap(btnRRemark.Width, btnRRemark.Height);

            using (Graphics g = Graphics.FromImage(objBitmap))
            {
                Rectangle objRectangle = new Rectangle(0, 0, objBitmap.Width, objBitmap.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush objBrush = new System.Drawing.Drawing2D.LinearGradientBrush(objRectangle, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(objBrush, objRectangle);
                }
            }
            //Set the button background color to gradient
            foreach (Control c in this.Controls.OfType<Button>())
            {
                // One bitmap instance is shared by these buttons; the form-level buttons are all
                // 183x48, so it fills each of them exactly.
                c.BackgroundImage = objBitmap;
                c.ForeColor = global.objmain.Get_btnForecolor();
            }
            // A second bitmap for the four 79x75 arrow buttons inside the panels, which the loop
            // above does not reach.
            Bitmap objBitmap1 = new Bitmap(button1.Width, button1.Height);
            using (Graphics g = Graphics.FromImage(objBitmap1))
            {
                Rectangle objRectangle = new Rectangle(0, 0, objBitmap1.Width, objBitmap1.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush objBrush = new System.Drawing.Drawing2D.LinearGradientBrush(objRectangle, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(objBrush, objRectangle);
                }
            }
            button1.BackgroundImage = objBitmap1;
            button2.BackgroundImage = objBitmap1;
            btncatup.BackgroundImage = objBitmap1;
            btncatdown.BackgroundImage = objBitmap1;
            // Close is handled last, so its red gradient and white text replace what the loop gave
            // it.
            Bitmap objBitmap2 = new Bitmap(btnRClose.Width, btnRClose.Height);

            using (Graphics g = Graphics.FromImage(objBitmap2))
            {
                Rectangle objRectangle = new Rectangle(0, 0, objBitmap2.Width, objBitmap2.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush objBrush = new System.Drawing.Drawing2D.LinearGradientBrush(objRectangle, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(objBrush, objRectangle);
                }
            }
            btnRClose.BackgroundImage = objBitmap2;
            btnRClose.ForeColor = Color.White;
        }
        /// <summary>
        /// Looks up the name for a steward code; an empty code returns "" without querying. When no
        /// row matches, ExecuteScalar returns null, the ToString call throws, and the inner catch
        /// leaves the result empty, so callers always get a string.
        /// </summary>
        private string findstewardName(string stwcode)
        {
            try
            {
                string ret = "";
                if (stwcode != "")
                {
                    try
                    {
                        SqlCommand cmd = new SqlCommand();
                        cmd.CommandText = "select Name from POS_EMP_MST where UserID=@UserID";
                        cmd.Parameters.AddWithValue("@UserID", stwcode);
                        cmd.Connection = global.conn;
                        ret = cmd.ExecuteScalar().ToString();
                    }
                    catch
                    {
                    }
                }
                return ret;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Runs a select on the shared connection into a new DataSet under the table name "tbl",
        /// then disposes the command; callers read the result as Tables[0].
        /// </summary>
        private DataSet FillDataset(SqlCommand cmd)
        {
            DataSet ds = new DataSet();
            cmd.Connection = global.conn;
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                da.Fill(ds, "tbl");
            }
            cmd.Dispose();
            return ds;
        }
        /// <summary>
        /// Gets the description rows entered for an open item, matched on property, POS, ticket,
        /// item id, serial number and the system date. An open item can yield several rows or none.
        /// </summary>
        private DataSet GetItemDeviation(DataRow dr)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select Item_Desc from POS_Item_Deviation where Property_Id='" + global.objmain.getPropertyID() + "' and POSID=@posID and Order_No=@ordno and ItemID=@itemid and S_No=@sno and DT='" + global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd") + "'";
            cmd.Parameters.AddWithValue("@posID", global.objmain.Get_strPosCode());
            cmd.Parameters.AddWithValue("@ordno", dr["Order_No"].ToString());
            cmd.Parameters.AddWithValue("@itemid", dr["ItemID"].ToString());
            cmd.Parameters.AddWithValue("@sno", dr["S_No"].ToString());
            return FillDataset(cmd);
        }
        /// <summary>
        /// Loads the covers, steward and item rows for today's open ('O') orders of the selected
        /// table, or only of the selected ticket when lblOrderNumber is set.
        /// </summary>
        private void fillTableOrders()
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                string stw="";
                // Clearing first means each call shows only the current selection.
                grd.Rows.Clear();
                cmd.CommandText = "select * from POS_ORDER_TRN where Property_ID=" + global.objmain.Get_PropertyId() + " and posID=@posID and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and tbl=@tbl and STS='O'";
                cmd.Parameters.AddWithValue("@posID", global.objmain.Get_strPosCode());
                cmd.Parameters.AddWithValue("@tbl", lblTable.Text);
                cmd.Connection = global.conn;
                SqlDataReader reader = cmd.ExecuteReader();
                // If the table has several open tickets, the labels keep the covers and steward of
                // the last row read.
                while (reader.Read())
                {
                    lblCovers.Text = reader["Pax"].ToString();
                    stw=reader["stw"].ToString();
                    
                }
                reader.Dispose();
                cmd.Dispose();

                lblServer.Text = findstewardName(stw);

                DataSet ds = new DataSet();
                SqlCommand cmdi = new SqlCommand();
                // With no ticket selected the item query takes every open ticket of the table;
                // otherwise @ordno also limits it. In both cases items come sorted by serial
                // number and then by Main_Item.
                if (lblOrderNumber.Text == "")
                    cmdi.CommandText = "select * from POS_Item_trn a,POS_Item_Mst b where a.ItemID=b.ID and Property_ID=" + global.objmain.Get_PropertyId() + " and posid=@posid and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and order_no in (select Order_no from POS_ORder_Trn where Property_ID=" + global.objmain.Get_PropertyId() + " and posid=@posid and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and tbl=@tbl and STS='O') order by S_No,Main_Item ";
                else
                    cmdi.CommandText = "select * from POS_Item_trn a,POS_Item_Mst b where  a.ItemID=b.ID and  Property_ID=" + global.objmain.Get_PropertyId() + " and posid=@posid and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and order_no in (select Order_no from POS_ORder_Trn where Property_ID=" + global.objmain.Get_PropertyId() + " and Order_No=@ordno and posid=@posid and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and tbl=@tbl and STS='O')  order by S_No,Main_Item ";
                cmdi.Parameters.AddWithValue("@posid", global.objmain.Get_strPosCode());
                cmdi.Parameters.AddWithValue("@tbl", lblTable.Text);
                cmdi.Parameters.AddWithValue("@ordno", lblOrderNumber.Text);
                ds = FillDataset(cmdi);
                // Starting serial for the rows built below; showData later overwrites column 0
                // with each row's grid position.
                int rows = 1;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // An open item shows one grid row per description from GetItemDeviation, all
                    // with the same serial. With no description rows it shows nothing, but the
                    // counter still advances.
                    if (Convert.ToBoolean(dr["Item_Open"]) == true)
                    {
                        DataSet ds1 = GetItemDeviation(dr);
                        foreach (DataRow dr1 in ds1.Tables[0].Rows)
                        {
                            // The array order must match the grid columns: SNo, ticket, item id,
                            // name, two blank hidden columns, rate, qty, amount, tax id, remark,
                            // raw rate, discount % and discount amount (both "0"), and "E" for
                            // InCExtra. For rate 120 and qty 2 the amount cell is 240.00.
                            object[] objects = new string[] { rows.ToString(), dr["Order_No"].ToString(), dr["Itemid"].ToString(), dr1["Item_desc"].ToString(), "", "", Convert.ToDouble(dr["Item_rate"]).ToString("0.00"), dr["Item_qty"].ToString(), (Convert.ToDouble(dr["Item_rate"].ToString()) * Convert.ToDouble(dr["Item_qty"].ToString())).ToString("0.00"), dr["taxid"].ToString(), dr["Item_Remark"].ToString(), dr["Item_rate"].ToString(), Convert.ToString(0), Convert.ToString(0), "E" };
                            grd.Rows.Add(objects);
                        }
                    }
                    else
                    {
                        object[] objects = new string[] { rows.ToString(), dr["Order_No"].ToString(), dr["Itemid"].ToString(), dr["Item_desc"].ToString(), "", "", Convert.ToDouble(dr["Item_rate"]).ToString("0.00"), dr["Item_qty"].ToString(), (Convert.ToDouble(dr["Item_rate"].ToString()) * Convert.ToDouble(dr["Item_qty"].ToString())).ToString("0.00"), dr["taxid"].ToString(), dr["Item_Remark"].ToString(), dr["Item_rate"].ToString(), Convert.ToString(0), Convert.ToString(0), "E" };
                        grd.Rows.Add(objects);
                    }


                    rows++;
                }
                // Totals are recomputed from the grid just built.
                showData();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString(), "Error");
            }
        }
        private void showData()
        {
            int rc;
            double amt = 0;
            double amt1 = 0;

            double grdisc = 0;
            double roundoffamt = 0;
            double qty = 0;
            string TaxDetails = "";
            bool AmtIncluded = false;
            string dAmt;
            string[] arrTax;
            string[] tax;

            int taxrc = 0;
            // Accumulators restart at zero on every call, so repeated refreshes don't add up.
            for (taxrc = 0; taxrc < taxcount; taxrc++)
            {
                m_strTax[taxrc, 1] = "0";
                m_strTax[taxrc, 2] = "0";

            }
            for (rc = 0; rc <= grd.Rows.Count - 1; rc++)
            {
                // Only rows with a serial number are counted and renumbered.
                if (grd.Rows[rc].Cells[0].FormattedValue.ToString() != "")
                {
                    AmtIncluded = false;
                    grd.Rows[rc].Cells[0].Value = rc + 1;
                    qty = qty + Convert.ToDouble(grd.Rows[rc].Cells[7].FormattedValue.ToString());
                    amt = amt + Convert.ToDouble(grd.Rows[rc].Cells[8].FormattedValue.ToString());

                    // The discount is the row's percentage (column 12) of its amount. Rows filled
                    // by this form carry 0, so the discount line shows 0.00.
                    grdisc = grdisc + (Convert.ToDouble(grd.Rows[rc].Cells[12].FormattedValue.ToString()) * Convert.ToDouble(grd.Rows[rc].Cells[8].FormattedValue.ToString()) / 100);
                    roundoffamt = roundoffamt + (Convert.ToDouble(grd.Rows[rc].Cells[11].FormattedValue.ToString()) * Convert.ToDouble(grd.Rows[rc].Cells[7].FormattedValue.ToString()));

                    AmtIncluded = false;
                    // CalculateTax takes the tax id, the row amount and the discount amount. Its
                    // result is a list of entries separated by char 2, each split by char 1 into
                    // tax name, tax amount and the figure shown after "On".
                    TaxDetails = global.objmain.CalculateTax(grd.Rows[rc].Cells[9].FormattedValue.ToString(), grd.Rows[rc].Cells[8].FormattedValue.ToString(), grd.Rows[rc].Cells[13].FormattedValue.ToString(), null);
                    arrTax = TaxDetails.Split((char)Convert.ToByte(2));
                    for (int i = 0; i <= arrTax.Length - 1; i++)
                    {
                        tax = arrTax[i].Split((char)Convert.ToByte(1));
                        // Each entry is added to the m_strTax row with the same name; entries
                        // whose name matches no active tax code are left out of the totals.
                        for (taxrc = 0; taxrc < taxcount; taxrc++)
                        {



                            if (tax[0] != null)
                            {
                                if (tax[0].ToString() == m_strTax[taxrc, 0])
                                {
                                    m_strTax[taxrc, 1] = (Convert.ToDouble(m_strTax[taxrc, 1]) + Convert.ToDouble(tax[1])).ToString("0.00");
                                    m_strTax[taxrc, 2] = (Convert.ToDouble(m_strTax[taxrc, 2]) + Convert.ToDouble(tax[2])).ToString("0.00");
                                }
                            }


                        }


                    }

                }
                if (grd.Rows[rc].Cells[11].FormattedValue.ToString() == "I")
                {
                    if (roundoffamt == (amt - (roundoffamt + amt1)))
                        continue;
                    else
                        roundoffamt = roundoffamt + ((amt) - (roundoffamt + amt1));

                }



            }
            // The totals grid is rebuilt from scratch, always in the order Total Qty, Sub Total,
            // Discount, taxes, Grand Total.
            grdsubtotal.Rows.Clear();
            dAmt = "0.00";
            double grandTot = 0;
            dAmt = "0.00";
            // Quantity is printed unformatted, so 3 shows as "3" and 1.5 as "1.5".
            object[] objects = new string[] { "Total Qty", qty.ToString() };
            grdsubtotal.Rows.Add(objects);
            grandTot = grandTot + amt;
            dAmt = amt.ToString("0.00");
            object[] objects1 = new string[] { "Sub Total", dAmt };
            grdsubtotal.Rows.Add(objects1);
            dAmt = grdisc.ToString("0.00");
            object[] objects10 = new string[] { "Discount", dAmt };
            // Grand total = sub total − discount + each listed tax. For example, a sub total of
            // 240.00, a discount of 0.00 and one tax of 12.00 on 240.00 give 252.00.
            grandTot = grandTot - Convert.ToDouble(dAmt);
            grdsubtotal.Rows.Add(objects10);

            for (int i = 0; i <= taxcount - 1; i++)
            {

                // A tax whose sum is zero gets no row; a listed tax reads as its name, " On ",
                // then 240.00 in the example, with the tax amount in the value column.
                if (Convert.ToDouble(m_strTax[i, 1]) != 0)
                {
                    object[] objects2 = new string[] { m_strTax[i, 0]+" On "+m_strTax[i,2], m_strTax[i, 1] };

                    grandTot = grandTot + Convert.ToDouble(m_strTax[i, 1]);
                    grdsubtotal.Rows.Add(objects2);
                }


            }

            dAmt = grandTot.ToString("0.00");
            object[] objects3 = new string[] { "Grand Total", dAmt };
            grdsubtotal.Rows.Add(objects3);

        }
        private void fillTableOrdersOrderNo()
        {
            SqlCommand cmd = new SqlCommand();
            string stw = "";
            grd.Rows.Clear();
            if (chknctokot.Checked)
            {
                cmd.CommandText = "select * from POS_ORDER_TRN where Property_ID=" + global.objmain.Get_PropertyId() + " and posID=@posID and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and tbl=@tbl and STS='Q'  and Order_no=@ordno";
            }
            else
            {
                if (lblOrderNumber.Text == "")
                    cmd.CommandText = "select * from POS_ORDER_TRN where Property_ID=" + global.objmain.Get_PropertyId() + " and posID=@posID and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and tbl=@tbl and STS='O'";
                else
                    cmd.CommandText = "select * from POS_ORDER_TRN where Property_ID=" + global.objmain.Get_PropertyId() + " and posID=@posID and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and tbl=@tbl and STS='O'  and Order_no=@ordno";
            }
            cmd.Parameters.AddWithValue("@posID", global.objmain.Get_strPosCode());
            cmd.Parameters.AddWithValue("@tbl", lblTable.Text);
            cmd.Parameters.AddWithValue("@ordno", lblOrderNumber.Text);

            cmd.Connection = global.conn;
            SqlDataReader reader = cmd.ExecuteReader();
            // As in fillTableOrders, covers and steward come from the last matching row.
            while (reader.Read())
            {
                lblCovers.Text = reader["Pax"].ToString();
                stw = reader["stw"].ToString();
            }
            reader.Dispose();
            cmd.Dispose();

            lblServer.Text = findstewardName(stw);

            DataSet ds = new DataSet();
            SqlCommand cmdi = new SqlCommand();
            if (chknctokot.Checked)
            {
                cmdi.CommandText = "select * from POS_Item_trn a,POS_Item_Mst b where a.ItemID=b.ID and Property_ID=" + global.objmain.Get_PropertyId() + " and posID=@posID and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and order_no in (select Order_no from POS_ORder_Trn where Property_ID=" + global.objmain.Get_PropertyId() + " and posID=@posID and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and tbl=@tbl and sts='Q' and Order_no=@ordno) ";
            }
            else
            {
                cmdi.CommandText = "select * from POS_Item_trn a,POS_Item_Mst b where a.ItemID=b.ID and Property_ID=" + global.objmain.Get_PropertyId() + " and posID=@posID and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and order_no in (select Order_no from POS_ORder_Trn where Property_ID=" + global.objmain.Get_PropertyId() + " and posID=@posID and dt='" + Convert.ToDateTime(global.objmain.Get_SYSDATE()).ToString("yyyy/MM/dd") + "' and tbl=@tbl and sts='O' and Order_no=@ordno) ";
            }
            cmdi.Parameters.AddWithValue("@posID", global.objmain.Get_strPosCode());
            cmdi.Parameters.AddWithValue("@tbl", lblTable.Text);
            cmdi.Parameters.AddWithValue("@ordno", lblOrderNumber.Text);
            ds = FillDataset(cmdi);
            int rows = 1;
            // Builds rows the same way as fillTableOrders, so the column order and open-item
            // handling must be kept in step between the two methods.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (Convert.ToBoolean(dr["Item_Open"]) == true)
                {
                    DataSet ds1 = GetItemDeviation(dr);
                    foreach (DataRow dr1 in ds1.Tables[0].Rows)
                    {
                        object[] objects = new string[] { rows.ToString(), dr["Order_No"].ToString(), dr["Itemid"].ToString(), dr1["Item_desc"].ToString(), "", "", Convert.ToDouble(dr["Item_rate"]).ToString("0.00"), dr["Item_qty"].ToString(), (Convert.ToDouble(dr["Item_rate"].ToString()) * Convert.ToDouble(dr["Item_qty"].ToString())).ToString("0.00"), dr["taxid"].ToString(), dr["Item_Remark"].ToString(), dr["Item_rate"].ToString(), Convert.ToString(0), Convert.ToString(0), "E" };
                        grd.Rows.Add(objects);
                    }
                }
                else
                {
                    object[] objects = new string[] { rows.ToString(), dr["Order_No"].ToString(), dr["ItemID"].ToString(), dr["Item_desc"].ToString(), "", "", Convert.ToDouble(dr["Item_rate"]).ToString("0.00"), dr["Item_qty"].ToString(), (Convert.ToDouble(dr["Item_rate"].ToString()) * Convert.ToDouble(dr["Item_qty"].ToString())).ToString("0.00"), dr["TaxID"].ToString(), dr["Item_Remark"].ToString(), dr["Item_rate"].ToString(), Convert.ToString(0), Convert.ToString(0), "E" };
                    grd.Rows.Add(objects);
                }


                rows++;
            }
            showData();

        }
        /// <summary>
        /// Choosing a table rebuilds its ticket buttons and shows every open item on the table; a
        /// ticket chosen for another table is cleared.
        /// </summary>
        private void btnTable_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            lblTable.Text = btn.Text;
            lblOrderNumber.Text = "";
            fillOrders();
            fillTableOrders();
        }
        private void btnOrder_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            lblOrderNumber.Text = btn.Text;
            fillTableOrdersOrderNo();

        }
        /// <summary>
        /// Rebuilds the table buttons from the distinct tables in POS_ORDER_TRN for this POS. A
        /// non-empty value in the shared return slot limits the list to that table, selects it and
        /// loads its tickets and items at once.
        /// </summary>
        private void filltable()
        {


            // Old buttons are removed first, and their click handlers go with them.
            pnlTable.Controls.Clear();
            SqlCommand cmd = new SqlCommand();
            int intx = 0;
            int inty = 0;
            // With NC To KOT checked only unbilled 'Q' tickets are listed.
            if (chknctokot.Checked)
            {
                cmd.CommandText = "Select distinct Tbl from POS_ORDER_TRN where POSID=@posID and STS='Q' and (Bill_No is null or Bill_No='')";
            }
            else
            {
                // With no table preset in the return slot, every table with an open order on this
                // POS is listed.
                if (global.objmain.Get_ReturnValue() == "")
                cmd.CommandText = "Select distinct Tbl from POS_ORDER_TRN where POSID=@posID and STS='O'";
                else
                    cmd.CommandText = "Select distinct Tbl from POS_ORDER_TRN where POSID=@posID and STS='O' and tbl=@tbl";
            }
            cmd.Parameters.AddWithValue("@posID", global.objmain.Get_strPosCode());
            cmd.Parameters.AddWithValue("@tbl", global.objmain.Get_ReturnValue());
            cmd.Connection = global.conn;

            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                Button command = new Button();
                command.Text = reader["Tbl"].ToString();
                command.Tag = reader["Tbl"].ToString();
                command.Width = 90;
                command.Height = 75;
                command.BackColor = Color.Beige;
                command.ForeColor = Color.DarkBlue;
                // Buttons are laid out 10 per row on a 90x75 grid, offset by 2 pixels. The 11th
                // table resets intx to 0 and sets inty to 1, so it lands at Left 2, Top 77.
                command.Top = (inty) * 75 + 2;
                command.Left = (intx) * 90 + 2;
                command.Font = new Font("Arial", 9, FontStyle.Bold);
                pnlTable.Controls.Add(command);
                intx = intx + 1;
                if (intx == 10)
                {
                    intx = 0;
                    inty = inty + 1;
                }
                // When the return slot is set, the query returns at most that table, so the label
                // ends up holding it.
                if (global.objmain.Get_ReturnValue() != "")
                    lblTable.Text=reader["Tbl"].ToString();
                // btnTable_Click reads the table name back from the sender's Text.
                command.Click += new EventHandler(btnTable_Click);
                command.Paint += new PaintEventHandler(btnTable_Paint);
            }
            reader.Dispose();
            cmd.Dispose();

            if (global.objmain.Get_ReturnValue() != "")
            {
                fillOrders();
                fillTableOrders();
            }
        }
        /// <summary>
        /// Draws a 6-pixel outset border on all four sides of a table button.
        /// </summary>
        private void btnTable_Paint(Object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;

            ControlPaint.DrawBorder(e.Graphics, btn.ClientRectangle,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset
                                );
        }
        /// <summary>
        /// Rebuilds the ticket buttons for the table in lblTable. It uses 'Q' tickets without a
        /// bill number when NC To KOT is checked and 'O' tickets otherwise, with the same
        /// 10-per-row layout as filltable.
        /// </summary>
        private void fillOrders()
        {
            SqlCommand cmd = new SqlCommand();
            int intx = 0;
            int inty = 0;
            // Clearing here drops the ticket buttons of the previously chosen table.
            pnlOrder.Controls.Clear();
            if (chknctokot.Checked)
                cmd.CommandText = "Select distinct Order_no from POS_ORDER_TRN where POSID=@posID and STS='Q' and Tbl=@tbl and (Bill_No is null or Bill_No='')";
            else
                cmd.CommandText = "Select distinct Order_no from POS_ORDER_TRN where POSID=@posID and STS='O' and Tbl=@tbl";
            cmd.Parameters.AddWithValue("@posID", global.objmain.Get_strPosCode());
            cmd.Parameters.AddWithValue("@tbl", lblTable.Text);

            cmd.Connection = global.conn;

            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                Button command = new Button();
                command.Text = reader["Order_no"].ToString();
                command.Tag = reader["Order_no"].ToString();
                command.Width = 90;
                command.Height = 75;
                command.BackColor = Color.WhiteSmoke;
                command.ForeColor = Color.DarkBlue;
                command.Top = (inty) * 75 + 2;
                command.Left = (intx) * 90 + 2;
                command.Font = new Font("Arial", 9, FontStyle.Bold);
                pnlOrder.Controls.Add(command);
                intx = intx + 1;
                if (intx == 10)
                {
                    intx = 0;
                    inty = inty + 1;
                }
                command.Click += new EventHandler(btnOrder_Click);
                command.Paint += new PaintEventHandler(btngrp_Paint);
            }
            reader.Dispose();
            cmd.Dispose();

        }
        /// <summary>
        /// Gives ticket buttons the same outset border as table buttons.
        /// </summary>
        private void btngrp_Paint(Object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;

            ControlPaint.DrawBorder(e.Graphics, btn.ClientRectangle,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset
                                );
        }

        /// <summary>
        /// Fills the form background with a vertical gradient between the two configured form
        /// colours; any exception while painting is ignored.
        /// </summary>
        private void frmOrderCancellationTouch_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle,
                   global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90F))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// The designer right-aligns only these cells; this also right-aligns their header text.
        /// </summary>
        private void gridcolumnAlignment()
        {
            grd.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["Rate"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;


            grd.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["Qty"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            grd.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["Amount"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// The tax count and names must be read before filltable, because filltable can call
        /// fillTableOrders and so showData, which indexes m_strTax.
        /// </summary>
        private void frmOrderCancellationTouch_Load(object sender, System.EventArgs e)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
                cmd.Connection = global.conn;
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    // count(*) returns one row, so a successful query always sets taxcount.
                    taxcount = Convert.ToInt32(reader[0].ToString());
                }
                reader.Dispose();
                cmd.Dispose();
                // The array is sized from the count, then filled with names in the order the
                // second query returns them.
                m_strTax = new string[taxcount, 3];
                cmd.CommandText = "Select Taxname from POS_TAXCODE where status='A'";
                cmd.Connection = global.conn;
                int rc = 0;
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    m_strTax[rc, 0] = reader[0].ToString();
                    rc = rc + 1;
                }
                reader.Dispose();
                cmd.Dispose();

                cmd.CommandText = "select ModDel_Ord from POS_Config";
                cmd.Connection = global.conn;
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    // An empty ModDel_Ord leaves bolmodprint false, so tickets are reprinted on
                    // cancel.
                    if (reader["ModDel_Ord"].ToString() != "")
                        bolmodprint = Convert.ToBoolean(reader["ModDel_Ord"]);
                }
                reader.Dispose();
                cmd.Dispose();

                filltable();
                ColorButton();
                // For POS type 3 the table caption reads "Room".
                if (global.objmain.Get_StrPosType() == 3)
                {
                    label1.Text = "Room";
                }
                gridcolumnAlignment();



            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message.ToString(), "Error");
            }
        }

        private void btnRClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// For data cells only (header cells have index -1), fills a diagonal white-to-cornsilk
        /// gradient, then paints just the border and content. Setting Handled stops the grid from
        /// painting its default background over the gradient.
        /// </summary>
        private void grd_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                Brush gridBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, Color.White, Color.Cornsilk, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                gridBrush.Dispose();
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same technique for the totals grid, with an alice-blue gradient.
        /// </summary>
        private void grdsubtotal_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                Brush gridBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, Color.White, Color.AliceBlue, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
               
                e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                gridBrush.Dispose();
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the on-screen keyboard in "OCTOUCH" mode and copies the returned text into the
        /// reason. The slot is cleared first, so if the keyboard leaves it unset, the reason
        /// becomes empty rather than an older value.
        /// </summary>
        private void btnRRemark_Click(object sender, EventArgs e)
        {
            global.objmain.Set_ReturnValue("");
            global.objmain.Set_Numkey("OCTOUCH");
            frmkeyboard frmK = new frmkeyboard();
            frmK.ShowDialog();
            txtReason.Text =global.objmain.Get_ReturnValue();
        }

        /// <summary>
        /// Save requires a reason and opens the on-screen keyboard if none is given. With NC To KOT
        /// checked it runs NCTrnKOT; otherwise it runs OrderTrnCancel and reprints the cancelled
        /// tickets. On any exception the error is written to the error log and shown, and the form
        /// stays open.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                // The keyboard opens only when the box is empty; if the answer is then blank or
                // only spaces, Save returns with nothing changed.
                if (txtReason.Text == "")
                {
                    global.objmain.Set_ReturnValue("");
                    global.objmain.Set_Numkey("OCTOUCH");
                    frmkeyboard frmK = new frmkeyboard();
                    frmK.ShowDialog();
                    txtReason.Text = global.objmain.Get_ReturnValue();
                    if (txtReason.Text.Trim()=="")
                        return;
                }
                string orderno="";
                // In the NC To KOT path, the selected 'Q' ticket goes to NCTrnKOT with the reason,
                // table, date, POS, user and property; no print follows.
                if (chknctokot.Checked==true)
                {
                    SqlCommand cmdo = new SqlCommand("NCTrnKOT", global.conn);
                    cmdo.CommandType = CommandType.StoredProcedure;
                    cmdo.Parameters.Add("@Remark", SqlDbType.NVarChar).Value = txtReason.Text;
                    cmdo.Parameters.Add("@tbl", SqlDbType.NVarChar).Value = lblTable.Text;
                    cmdo.Parameters.Add("@ORDNO", SqlDbType.NVarChar).Value = lblOrderNumber.Text;
                    // The system date is passed as a yyyy/MM/dd string to a DateTime parameter.
                    cmdo.Parameters.Add("@dt", SqlDbType.DateTime).Value =global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd");
                    cmdo.Parameters.Add("@POS", SqlDbType.NVarChar).Value = global.objmain.Get_strPosCode();
                    cmdo.Parameters.Add("@uid", SqlDbType.NVarChar).Value = global.objmain.GetUID();
                    cmdo.Parameters.Add("@Propertyid", SqlDbType.NVarChar).Value = global.objmain.Get_PropertyId();
                    cmdo.ExecuteNonQuery();
                }
                else
                {
                    // With no ticket selected the user must confirm cancelling all tickets;
                    // answering no returns with nothing changed.
                    if (lblOrderNumber.Text == "")
                    {
                        frmDialogResultYesNo frm = new frmDialogResultYesNo();
                        frm.lblcaption.Text = "KOT Cancel";
                        frm.lblmsg.Text = "Sure To Cancel All KOT";
                        frm.ShowDialog();
                        if (global.bolmsgyesno == true)
                        {
                            // Ticket numbers are gathered before OrderTrnCancel runs, into a
                            // comma-terminated list: tickets 101 and 102 give "101,102,".
                            cmd.CommandText = "select * from POS_order_trn where POSID=@posID and Tbl=@tbl and STS='O'";
                            cmd.Parameters.AddWithValue("@posID", global.objmain.Get_strPosCode());
                            cmd.Parameters.AddWithValue("@tbl", lblTable.Text);
                            cmd.Connection = global.conn;
                            SqlDataReader rdr = cmd.ExecuteReader();
                            while (rdr.Read())
                            {
                                orderno = orderno + rdr["Order_No"].ToString() + ",";
                            }
                            rdr.Dispose();
                            cmd.Dispose();
                        }
                        else
                            return;
                    }
                    else
                        orderno = lblOrderNumber.Text;

                    double amt = 0;
                    for (int rc = 0; rc <= grd.Rows.Count - 1; rc++)
                    {
                            amt = Convert.ToDouble(grd.Rows[rc].Cells[8].FormattedValue.ToString());

                    }
                    // @ORDNO carries the label text, which is empty when all tickets were chosen;
                    // @printflag is fixed to "N".
                    SqlCommand cmdo = new SqlCommand("OrderTrnCancel", global.conn);
                    cmdo.CommandType = CommandType.StoredProcedure;
                    cmdo.Parameters.Add("@Remark", SqlDbType.NVarChar).Value = txtReason.Text;
                    cmdo.Parameters.Add("@tbl", SqlDbType.NVarChar).Value = lblTable.Text;
                    cmdo.Parameters.Add("@ORDNO", SqlDbType.NVarChar).Value = lblOrderNumber.Text;
                    cmdo.Parameters.Add("@dt", SqlDbType.DateTime).Value =global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd");
                    cmdo.Parameters.Add("@POS", SqlDbType.NVarChar).Value = global.objmain.Get_strPosCode();
                    cmdo.Parameters.Add("@uid", SqlDbType.NVarChar).Value = global.objmain.GetUID();
                    cmdo.Parameters.Add("@Propertyid", SqlDbType.NVarChar).Value = global.objmain.Get_PropertyId();
                    cmdo.Parameters.Add("@printflag", SqlDbType.NVarChar).Value ="N";
                    cmdo.Parameters.Add("@IPADD", SqlDbType.NVarChar).Value = global.objmain.Get_IPADD();
                    cmdo.ExecuteNonQuery();

                    // Split leaves a trailing empty entry from the comma-terminated list, which
                    // the print loop skips: "101,102," gives "101", "102" and "".
                    string[] orders =orderno.Split(',');
                    bool actbill = false;
                    cmd.CommandText = "Select * from POS_Config";
                    cmd.Connection = global.conn;
                    SqlDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        if (reader["Act_Email"].ToString() != "")
                            actbill = Convert.ToBoolean(reader["Act_Email"]);
                    }
                    reader.Dispose();
                    cmd.Dispose();
                    // Each cancelled ticket is reprinted with the "C" flag unless ModDel_Ord was
                    // set at load.
                    if (!bolmodprint)
                    {
                        foreach (var item in orders)
                        {
                            if (item != "")
                            {
                                OrderPrint ord = new OrderPrint();
                                ord.PrintOrder(global.objmain.Get_SYSDATE(), global.objmain.Get_strPosCode(), item, false,"C");
                            }
                        }
                    }

                }
                this.Close();
            }
            catch (Exception ex)
            {
                global.InsertErrorLog("ORDCANCEL", ex.Message.ToString());
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Typed apostrophes are dropped from the reason box.
        /// </summary>
        private void txtReason_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        private void optcomp_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the shared transaction type however the form is closed.
        /// </summary>
        private void frmOrderCancellationTouch_FormClosed(object sender, FormClosedEventArgs e)
        {
            global.objmain.Set_TrnType("");
        }

        /// <summary>
        /// Asks for an NC type through frmselectNCType. If one is given, it runs COMPOC for the
        /// table and selected ticket with the current reason, which may be empty because this
        /// button asks for none. A blank type shows a message and leaves everything unchanged.
        /// </summary>
        private void btnnckot_Click(object sender, EventArgs e)
        {
            global.objmain.Set_ReturnValue("");
            frmselectNCType frmS = new frmselectNCType();
            frmS.ShowDialog();
            comptype = global.objmain.Get_ReturnValue();
            if (comptype == "")
            {
                MessageBox.Show("NC Type Can't be Blank", "NC Type");
            }
            else
            {
                string orderno="";
                SqlCommand cmd = new SqlCommand();
                if (lblOrderNumber.Text == "")
                {
                    cmd.CommandText = "select * from POS_order_trn where POSID=@posID and Tbl=@tbl and STS='O'";
                    cmd.Parameters.AddWithValue("@posID", global.objmain.Get_strPosCode());
                    cmd.Parameters.AddWithValue("@tbl", lblTable.Text);
                    cmd.Connection = global.conn;
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        orderno = orderno +"'"+ reader["Order_No"].ToString() +"'"+ ",";
                    }
                    reader.Dispose();
                    cmd.Dispose();
                    if (orderno != "")
                        orderno = orderno.Substring(0, orderno.Length - 1);
                }
                else
                    orderno = "'"+lblOrderNumber.Text+"'";

                try
                {

                    // @ORDNO is the label text, empty when no ticket is selected; @CompGuest
                    // carries the chosen NC type.
                    SqlCommand cmdo = new SqlCommand("COMPOC", global.conn);
                    cmdo.CommandType = CommandType.StoredProcedure;
                    cmdo.Parameters.Add("@Remark", SqlDbType.NVarChar).Value = txtReason.Text;
                    cmdo.Parameters.Add("@tbl", SqlDbType.NVarChar).Value = lblTable.Text;
                    cmdo.Parameters.Add("@ORDNO", SqlDbType.NVarChar).Value = lblOrderNumber.Text;
                    cmdo.Parameters.Add("@dt", SqlDbType.DateTime).Value =global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd");
                    cmdo.Parameters.Add("@POS", SqlDbType.NVarChar).Value = global.objmain.Get_strPosCode();
                    cmdo.Parameters.Add("@uid", SqlDbType.NVarChar).Value = global.objmain.GetUID();
                    cmdo.Parameters.Add("@Propertyid", SqlDbType.NVarChar).Value = global.objmain.Get_PropertyId();
                    cmdo.Parameters.Add("@CompGuest", SqlDbType.NVarChar).Value = comptype;
                    cmdo.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(),"Error");
                    return;
                }
                // The transaction log entry and the closing of the form follow only a COMPOC that
                // ran; when it threw, its error is shown and the form stays open.
                global.InsertTransactionLog("UPD", "ORDER COMP", "FrmOrderCancellationTouch.cs", lblOrderNumber.Text, "S", "T");
                this.Close();
            }
        }

      

        /// <summary>
        /// NC KOT is disabled while NC To KOT is checked, and the table list is rebuilt for the
        /// status now in force ('Q' or 'O').
        /// </summary>
        private void chknctokot_CheckedChanged(object sender, EventArgs e)
        {
            if (chknctokot.Checked==true)
            {
                btnnckot.Enabled = false;
                filltable();
            }
            else{
                btnnckot.Enabled=true;
                filltable();
            }
        }

        /// <summary>
        /// Clears the reason, both grids and the ticket number but keeps the table. A following
        /// Save without choosing a ticket therefore asks to cancel all open tickets of that table.
        /// </summary>
        private void btnRClear_Click(object sender, EventArgs e)
        {
            txtReason.Text = "";
            grd.Rows.Clear();
            grdsubtotal.Rows.Clear();
            lblOrderNumber.Text = "";
            
        }

      

        /// <summary>
        /// Draws a 6-pixel outset border on the Reason button; the Save, NC KOT, Clear and Close
        /// handlers below draw the same border on their buttons.
        /// </summary>
        private void btnRRemark_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnRRemark.ClientRectangle,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset
                                );
        }

        private void btnFinish_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnFinish.ClientRectangle,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset
                                );
        }

        private void btnnckot_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnnckot.ClientRectangle,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset,
                                (SystemColors.ControlDarkDark), 6,
                                ButtonBorderStyle.Outset
                                );
        }

        private void btnRClear_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnRClear.ClientRectangle,
                               (SystemColors.ControlDarkDark), 6,
                               ButtonBorderStyle.Outset,
                               (SystemColors.ControlDarkDark), 6,
                               ButtonBorderStyle.Outset,
                               (SystemColors.ControlDarkDark), 6,
                               ButtonBorderStyle.Outset,
                               (SystemColors.ControlDarkDark), 6,
                               ButtonBorderStyle.Outset
                               );
        }

        private void btnRClose_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, btnRClose.ClientRectangle,
                               (SystemColors.ControlDarkDark), 6,
                               ButtonBorderStyle.Outset,
                               (SystemColors.ControlDarkDark), 6,
                               ButtonBorderStyle.Outset,
                               (SystemColors.ControlDarkDark), 6,
                               ButtonBorderStyle.Outset,
                               (SystemColors.ControlDarkDark), 6,
                               ButtonBorderStyle.Outset
                               );
        }
       
    }
}
