using System;
using System.Windows.Forms;

namespace Restaurant
{
    partial class frmBillGen
    {
        private Label lblNC;

        private void fillTableOrders()
        {
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                System.Data.SqlClient.SqlDataAdapter adap;
                System.Data.DataSet ds, ds1;
                this.lblPax.Text = "0";
                adap = new System.Data.SqlClient.SqlDataAdapter("select top 1 * from POS_ORder_Trn where Property_ID=@PropertyID and POSID=@POSID and dt=@DT and tbl=@Tbl and STS='O'", global.conn);
                adap.SelectCommand.Parameters.AddWithValue("@PropertyID", global.objmain.Get_PropertyId().ToString());
                adap.SelectCommand.Parameters.AddWithValue("@POSID", global.objmain.Get_strPosCode());
                adap.SelectCommand.Parameters.AddWithValue("@DT", global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"));
                adap.SelectCommand.Parameters.AddWithValue("@Tbl", this.lblTable.Text);
                ds = new System.Data.DataSet();
                adap.Fill(ds);
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    this.lblsteward.Text = findstewardname(dr["stw"].ToString());
                    this.lblPax.Text = dr["Pax"].ToString();
                    this.lblGuestID.Text = dr["GUEST"].ToString();

                    if (lblNC.Text != "")
                    {
                        btnSave.Enabled = false;
                    }
                    System.Data.SqlClient.SqlDataAdapter adap1;
                    if (lblGuestID.Text != "")
                    {
                        adap1 = new System.Data.SqlClient.SqlDataAdapter("Select * from POS_Guest where ID=@ID", global.conn);
                        adap1.SelectCommand.Parameters.AddWithValue("@ID", lblGuestID.Text);
                        System.Data.DataSet ds2 = new System.Data.DataSet();
                        adap1.Fill(ds2);
                        foreach (System.Data.DataRow dr1 in ds2.Tables[0].Rows)
                        {
                            lblGuestPhoneHd.Text = dr1["Phone"].ToString();
                            lblNameHd.Text = dr1["GuestName"].ToString();
                            lbladdhd.Text = dr1["address_Line1"].ToString();
                            AddLine2.Text = dr1["address_Line2"].ToString();
                        }
                    }
                }
                int i;
                adap = new System.Data.SqlClient.SqlDataAdapter("select S_No,Order_No,a.ItemID,b.Item_desc,Item_rate,Item_qty,TAXID,Item_Remark,a.Item_Disc,item_disctyp,Main_Item,b.Item_Disc as Disc,GrpID,comp_Type,a.item_typ,b.Item_Open,a.STS from POS_Item_trn a,POS_Item_mst b where a.ITEMID=b.ID and Property_ID=@PropertyID and POSID=@POSID and dt=@DT and order_no in (select Order_no from POS_ORder_Trn where Property_ID=@PropertyID and POSID=@POSID and dt=@DT and tbl=@Tbl and STS='O') order by Order_No,S_No,Main_Item ", global.conn);
                adap.SelectCommand.Parameters.AddWithValue("@PropertyID", global.objmain.Get_PropertyId().ToString());
                adap.SelectCommand.Parameters.AddWithValue("@POSID", global.objmain.Get_strPosCode());
                adap.SelectCommand.Parameters.AddWithValue("@DT", global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"));
                adap.SelectCommand.Parameters.AddWithValue("@Tbl", this.lblTable.Text);
                ds = new System.Data.DataSet();
                adap.Fill(ds);
                i = 1;
                grd.Rows.Clear();
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    if (Convert.ToBoolean(dr["Item_Open"]))
                    {
                        ds1 = global.GetDataset("Select Item_Desc from POS_Item_Deviation where Property_Id='" + global.objmain.getPropertyID() + "' and POSID='" + global.objmain.Get_strPosCode() + "' and Order_No='" + dr["Order_No"].ToString() + "' and ItemID='" + dr["ItemID"].ToString() + "' and S_No='" + dr["S_No"] + "' and DT='" + global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd") + "'", "tbl");
                        foreach (System.Data.DataRow dr1 in ds1.Tables[0].Rows)
                        {
                            grd.Rows.Add(dr["S_No"].ToString(), dr["Order_No"].ToString(), dr["ItemID"].ToString(), dr1["Item_desc"].ToString(), dr["Item_rate"].ToString(), dr["Item_qty"].ToString(), (Convert.ToDouble(dr["Item_rate"].ToString()) * Convert.ToDouble(dr["Item_qty"].ToString())).ToString("0.00"), dr["TAXID"].ToString(), dr["Item_Remark"].ToString(), dr["Item_rate"].ToString(), dr["Item_Disc"].ToString(), Convert.ToString(0), dr["item_disctyp"].ToString(), dr["Disc"].ToString(), dr["GrpID"].ToString(), dr["comp_Type"].ToString(), "", "", "", "", dr["Main_Item"].ToString(), dr["Item_Typ"].ToString(), dr["STS"].ToString());
                        }
                    }
                    else
                    {
                        if (dr["Item_Typ"].ToString() == "D")
                        {
                            grd.Rows.Add(dr["S_No"].ToString(), dr["Order_No"].ToString(), dr["ItemID"].ToString(), "**" + dr["Item_desc"].ToString(), dr["Item_rate"].ToString(), dr["Item_qty"].ToString(), (Convert.ToDouble(dr["Item_rate"].ToString()) * Convert.ToDouble(dr["Item_qty"].ToString())).ToString("0.00"), dr["TAXID"].ToString(), dr["Item_Remark"].ToString(), dr["Item_rate"].ToString(), dr["Item_Disc"].ToString(), Convert.ToString(0), dr["item_disctyp"].ToString(), dr["Disc"].ToString(), dr["GrpID"].ToString(), dr["comp_Type"].ToString(), "", "", "", "", dr["Main_Item"].ToString(), dr["Item_Typ"].ToString(), dr["STS"].ToString());
                        }
                        else
                        {
                            grd.Rows.Add(dr["S_No"].ToString(), dr["Order_No"].ToString(), dr["ItemID"].ToString(), dr["Item_desc"].ToString(), dr["Item_rate"].ToString(), dr["Item_qty"].ToString(), (Convert.ToDouble(dr["Item_rate"].ToString()) * Convert.ToDouble(dr["Item_qty"].ToString())).ToString("0.00"), dr["TAXID"].ToString(), dr["Item_Remark"].ToString(), dr["Item_rate"].ToString(), dr["Item_Disc"].ToString(), Convert.ToString(0), dr["item_disctyp"].ToString(), dr["Disc"].ToString(), dr["GrpID"].ToString(), dr["comp_Type"].ToString(), "", "", "", "", dr["Main_Item"].ToString(), dr["Item_Typ"].ToString(), dr["STS"].ToString());
                        }

                    }
                    System.Data.SqlClient.SqlDataAdapter adap1 = new System.Data.SqlClient.SqlDataAdapter("select * from POS_Variant_Trn where Order_No=@OrderNo and itemID=@ItemID and POSID=@POSID and DT=@DT and S_No=@SNo", global.conn);
                    adap1.SelectCommand.Parameters.AddWithValue("@OrderNo", dr["Order_No"].ToString());
                    adap1.SelectCommand.Parameters.AddWithValue("@ItemID", dr["ItemID"].ToString());
                    adap1.SelectCommand.Parameters.AddWithValue("@POSID", global.objmain.Get_strPosCode());
                    adap1.SelectCommand.Parameters.AddWithValue("@DT", global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"));
                    adap1.SelectCommand.Parameters.AddWithValue("@SNo", dr["S_No"].ToString());
                    System.Data.DataSet ds2 = new System.Data.DataSet();
                    adap1.Fill(ds2);
                    foreach (System.Data.DataRow dr1 in ds2.Tables[0].Rows)
                    {
                        grd.Rows.Add(dr1["S_No"].ToString(), dr1["Order_No"].ToString(), dr1["Variant_Code"].ToString(), "**" + findvariantname(dr1["Variant_Code"].ToString()), dr1["variant_Rate"].ToString(), "", "", "", "", dr1["variant_Rate"].ToString(), "0", "0", "", "", "", "", "", "", "", "", dr1["Itemid"].ToString(), "V");
                    }
                    i = i + 1;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
    }
}
