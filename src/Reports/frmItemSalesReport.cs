/*
 * Collects the settings for an item-level sales report: a date range, an outlet, a grouping level
 * (item, sub category, category or kitchen), detail or summary, and Excel output. On load it sets
 * the title and visible options from ReportFlag, fills the outlet list, and sets the date range,
 * locking it for restricted users. The lookup helpers and findCostPrice all run commands on the
 * shared global.conn. The two Excel writers pass a DataTable to ReportSheet.Write under a fixed
 * set of column headings.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace Restaurant.Reports;

public partial class frmItemSalesReport : Form
{
    private Label label1;
    private Label label2;
    private DateTimePicker dateTimePicker1;
    private DateTimePicker dateTimePicker2;
    private Button btnok;
    private Button btnclose;
    private GroupBox groupBox1;
    private RadioButton optKitchen;
    private RadioButton optGroup;
    private RadioButton optCategory;
    private RadioButton optItem;
    private Panel panel1;
    private Button btnto;
    private Button btnfrom;
    private TextBox txtto;
    private TextBox txtfrom;
    private Label lblTo;
    private Label lblFrom;
    private Panel panel2;
    private RadioButton optDetail;
    private RadioButton optSummary;
    private Label label4;
    private ComboBox cbopos;
    private Button btnposhelp;
    private CheckBox chcomboitem;
    private CheckBox chksummary;
    private CheckBox chkexcel;
    /// <summary>
    /// Read only in the Load handler, so it has to be set before the form is shown. "T" and "M"
    /// change only the title; "I" shows the summary and combo-item checkboxes and can show the
    /// ticketing option.
    /// </summary>
    public string ReportFlag = "";
    private RadioButton optticketing;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public frmItemSalesReport()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Cost of one unit of a retail item: the average rate it was bought at (inventory receipts
    /// MR/PU of that item code, net of discount) over the range, else its master Item_Cost.
    /// </summary>
    private double findCostPrice(string pos, string item, DateTime from, DateTime to)
    {
        // Averages the net purchase rate over MR and PU receipts in the range. For example, 10 at
        // 20 with 10% discount gives 180, and 5 at 24 with no discount gives 120, so 300/15 = 20.
        // HAVING sum(qty)<>0 avoids dividing by zero and leaves the subquery empty, so coalesce
        // falls back to Item_Cost, or to 0 if the item is not in the master.
        var cmd = new SqlCommand("select coalesce((select sum(qty*Rate-qty*Rate*isnull(Disc,0)/100)/sum(qty) from POS_INV_ITEM_TRN where Code=@item and TRN_TYPE in('MR','PU') and DT>=@from and DT<=@to having sum(qty)<>0),(select Item_Cost from POS_ITEM_MST where ID=@item),0)", global.conn);
        cmd.Parameters.AddWithValue("@item", item);
        // Passing .Date drops the time of day from both bounds.
        cmd.Parameters.AddWithValue("@from", from.Date);
        cmd.Parameters.AddWithValue("@to", to.Date);
        return Convert.ToDouble(cmd.ExecuteScalar());
    }

    /// <summary>
    /// Each argument after the table is a "heading=ColumnName" string, so these column names must
    /// match the ones in the table passed in.
    /// </summary>
    private void openexcelSheetItem(string header, string details, DataTable table) =>
        ReportSheet.Write("ItemSales", header, details, table, "Outlet=POS", "Group=groupvalue", "Item Code=ItemCode", "Item=ItemName", "Sale Qty=SaleQty", "Sale Value=SaleValue", "NC Qty=CompQty", "NC Value=CompValue");

    /// <summary>
    /// The retail layout has only the item code, name, quantity and value columns, with no outlet,
    /// group or NC columns.
    /// </summary>
    private void openexcelSheetItemRetail(string header, string details, DataTable table) =>
        ReportSheet.Write("ItemSales", header, details, table, "Item Code=ItemCode", "Item=ItemName", "Sale Qty=SaleQty", "Sale Value=SaleValue");

    private void btnclose_Click(object sender, EventArgs e)
    {
        Close();
    }


    private void ColorButton()
    {
        // Both bitmaps take their size from btnclose, including the one used for btnok.
        Bitmap buttonBitmap = new Bitmap(btnclose.Width, btnclose.Height);
        using (Graphics g = Graphics.FromImage(buttonBitmap))
        {
            Rectangle rect = new Rectangle(0, 0, buttonBitmap.Width, buttonBitmap.Height);
            using (LinearGradientBrush brush =
                   new LinearGradientBrush(rect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(),
                       LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, rect);
            }
        }

        btnok.BackgroundImage = buttonBitmap;
        btnok.ForeColor = global.objmain.Get_btnForecolor();


        Bitmap buttonBitmap1 = new Bitmap(btnclose.Width, btnclose.Height);
        using (Graphics g = Graphics.FromImage(buttonBitmap1))
        {
            Rectangle rect = new Rectangle(0, 0, buttonBitmap1.Width, buttonBitmap1.Height);
            using (LinearGradientBrush brush =
                   new LinearGradientBrush(rect, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, rect);
            }
        }

        btnclose.BackgroundImage = buttonBitmap1;
        btnclose.ForeColor = Color.White;
    }

    private void frmItemSalesReport_Load(object sender, EventArgs e)
    {
        global.setFormLabel(this);

        if (ReportFlag == "T")
        {
            Text = "Item Wise Tax Collection";
        }

        if (ReportFlag == "M")
        {
            Text = "Item Profit Analysis Report";
        }

        if (ReportFlag == "I")
        {
            chksummary.Visible = true;
            chcomboitem.Visible = true;
            // optticketing is made visible inside the loop, so it shows only if at least one
            // outlet has POS_TYP 7.
            var ds1 = global.GetDataset("select * from Pos_Pos_Mst where POS_TYP='7'", "tbl");
            foreach (DataRow Row in ds1.Tables[0].Rows)
            {
                optticketing.Visible = true;
            }
        }

        var sc =
            new SqlDataAdapter(@"select ID,POS_DESC from POS_POS_MST order by ID", global.conn);
        var dt = new DataTable();
        sc.Fill(dt);
        cbopos.DataSource = dt;
        cbopos.DisplayMember = "POS_DESC";
        cbopos.ValueMember = "ID";
        // Clears the shown text after binding, so no outlet appears selected at first.
        cbopos.Text = "";


        // The first day of the business month.
        dateTimePicker1.Value = new DateTime(global.objmain.Get_SYSDATE().Year, global.objmain.Get_SYSDATE().Month, 1);
        dateTimePicker2.Value = global.objmain.Get_SYSDATE();
        // Non-admin users without the "RD"/"S"/"AD" right cannot change the dates, and the start
        // date is set equal to the end date. This limits the report to the current system date.
        if (!global.objmain.Get_AdminRights())
        {
            if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "RD", "S", "AD"))
            {
                dateTimePicker1.Enabled = false;
                dateTimePicker2.Enabled = false;
                dateTimePicker1.Value = dateTimePicker2.Value;
            }
        }

        // In operation types "O" and "G" the kitchen option is shown as "Genre Wise".
        // optKitchen_CheckedChanged still sets the From/To labels to Kitchen.
        if (global.objmain.Get_OperationType() == "O" || global.objmain.Get_OperationType() == "G")
            optKitchen.Text = "Genre Wise";
        // This is a separate check from the user-right check above. ReportDateLock applies the
        // same single-day lock to any non-admin user.
        if (!global.objmain.Get_AdminRights())
        {
            if (global.ReportDateLock)
            {
                dateTimePicker1.Enabled = false;
                dateTimePicker2.Enabled = false;
                dateTimePicker1.Value = dateTimePicker2.Value;
            }
        }

        ColorButton();
    }

    private void frmItemSalesReport_Paint(object sender, PaintEventArgs e)
    {
        // LinearGradientBrush throws on a rectangle with zero width or height, for example when
        // the form is minimized. The catch skips the fill in that case, and the border is still
        // drawn.
        try
        {
            using (var br = new LinearGradientBrush(ClientRectangle, global.objmain.Get_FormBackColor1(),
                       global.objmain.Get_FormBackColor2(), 90f))
            {
                e.Graphics.FillRectangle(br, ClientRectangle);
            }
        }
        catch
        {
            // ignored
        }

        ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
            SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10,
            ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
    }

    /// <summary>
    /// These four handlers only relabel the range fields to match the chosen grouping. They change
    /// no other state.
    /// </summary>
    private void optItem_CheckedChanged(object sender, EventArgs e)
    {
        if (optItem.Checked)
        {
            lblFrom.Text = "From Item";
            lblTo.Text = "TO Item";
        }
    }

    private void optCategory_CheckedChanged(object sender, EventArgs e)
    {
        if (optCategory.Checked)
        {
            lblFrom.Text = "From Sub Category";
            lblTo.Text = "TO Sub Category";
        }
    }

    private void optGroup_CheckedChanged(object sender, EventArgs e)
    {
        if (optGroup.Checked)
        {
            lblFrom.Text = "From Category";
            lblTo.Text = "TO Category";
        }
    }

    private void optKitchen_CheckedChanged(object sender, EventArgs e)
    {
        if (optKitchen.Checked)
        {
            lblFrom.Text = "From Kitchen";
            lblTo.Text = "TO Kitchen";
        }
    }

    private string findposname(string code)
    {
        var cmd2 = new SqlCommand();
        cmd2.CommandText = "Select POS_DESC from POS_POS_MST where ID=@code";
        cmd2.Parameters.AddWithValue("@code", (object)code ?? DBNull.Value);
        cmd2.Connection = global.conn;
        // With no matching outlet, ExecuteScalar returns null and ToString throws
        // NullReferenceException. Callers therefore pass an ID that exists.
        var name1 = cmd2.ExecuteScalar().ToString();

        return name1;
    }

    private string findgroupname(string item)
    {
        // Returns "" when no group has this ID. The value is matched directly against
        // POS_GROUP_MST.ID.
        var name = "";
        var cmd = new SqlCommand();
        cmd.CommandText = "select grp_desc from POS_GROUP_MST c where c.ID=@item";
        cmd.Parameters.AddWithValue("@item", (object)item ?? DBNull.Value);
        cmd.Connection = global.conn;
        var dr = cmd.ExecuteReader();

        if (dr.Read())
        {
            name = dr["grp_Desc"].ToString();
        }

        // The reader is disposed before returning so the shared connection is free again. An open
        // reader would block further commands on it unless multiple active result sets are
        // enabled.
        dr.Dispose();
        cmd.Dispose();
        return name;
    }

    /// <summary>
    /// Takes an item ID, not a category ID, and reaches the category name through the item's CATID.
    /// It returns "" if the item or its category is missing.
    /// </summary>
    private string findcategoryname(string item)
    {
        var name = "";
        var cmd = new SqlCommand();
        cmd.CommandText = "select cat_desc from POS_ITEM_MST a,POS_CAT_MST b where a.CATID =b.ID " +
                          " and a.ID=@item";
        cmd.Parameters.AddWithValue("@item", (object)item ?? DBNull.Value);
        cmd.Connection = global.conn;
        var dr = cmd.ExecuteReader();

        if (dr.Read())
        {
            name = dr["cat_desc"].ToString();
        }

        dr.Dispose();
        cmd.Dispose();
        return name;
    }

    /// <summary>
    /// Works like findcategoryname but joins through KITID to POS_kit_MST.
    /// </summary>
    private string findkitchenname(string item)
    {
        var name = "";
        var cmd = new SqlCommand();
        cmd.CommandText = "select kit_desc from POS_ITEM_MST a,POS_kit_MST b " +
                          "where a.KITID =b.ID " +
                          " and a.ID=@item";
        cmd.Parameters.AddWithValue("@item", (object)item ?? DBNull.Value);
        cmd.Connection = global.conn;
        var dr = cmd.ExecuteReader();

        if (dr.Read())
        {
            name = dr["kit_desc"].ToString();
        }

        dr.Dispose();
        cmd.Dispose();
        return name;
    }


    /// <summary>
    /// Finds the Item_Desc stored in Pos_Item_Deviation for one order line, keyed by outlet, date,
    /// order number and serial number. If several rows match, the last one read wins; if none
    /// match, it returns "".
    /// </summary>
    private string finditemname(string orderno, string itemid, string pos, DateTime dt, string sno)
    {
        var name = "";

        // The SQL is built by concatenation, so every text value goes through SqlEscape and the
        // date is formatted as yyyy/MM/dd.
        var ds2 = global.GetDataset("select Item_Desc from Pos_Item_Deviation where Posid='" + SqlEscape(pos) + "' and dt='" +
                                    Convert.ToDateTime(dt).ToString("yyyy/MM/dd") +
                                    "' and Order_No='" + SqlEscape(orderno) + "' and s_No='" + SqlEscape(sno) + "' ", "tbl");
        foreach (DataRow Row in ds2.Tables[0].Rows)
        {
            name = Row["Item_Desc"].ToString();
        }

        return name;
    }

    /// <summary>
    /// Doubles each single quote so the value stays inside a quoted SQL literal; for example,
    /// Chef's becomes Chef''s. Null becomes "".
    /// </summary>
    private static string SqlEscape(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
}
