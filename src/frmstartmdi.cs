/*
 * Builds the start screen of the restaurant POS: a panel of twelve function buttons or, when
 * POS_Config turns Table_Chart on, a table chart for one outlet. Every function button except
 * Table View runs the same right check through global.objmain and global.CheckUserPermission, then
 * opens its form directly or opens frmposmdi after storing a return value. The table chart is
 * rebuilt from POS_Table_MST on each outlet change and on each Activated. findcolor colors every
 * table from the orders and bills for the Get_SYSDATE date, and that color alone decides what
 * btntable_Click opens. posid, postyp and posname carry the chosen outlet from the combo handler
 * to the table handlers.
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
    public partial class frmstartmdi : Form
    {
        /// <summary>
        /// Outlet ID of the outlet chosen in cbooutlet, set in cbooutlet_SelectedIndexChanged. It
        /// stays 0, with postyp 0 and posname empty, until an outlet row is read, and
        /// btntable_Click passes all three on as the current POS code, type and name.
        /// </summary>
        private int posid = 0;
        private int postyp = 0;
        private string posname = "";
        // Set when the right check in BtnItem_MouseDown is cancelled, so that the Click which
        // follows the same press does not open settlement for the Blue table.
        private bool terefused = false;

        public frmstartmdi()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Paints one vertical gradient bitmap the size of btnKOT and gives it to every button in
        /// panel1. One bitmap is enough because the designer gives all twelve buttons the same 118
        /// by 63 size. The same Bitmap object is assigned to each button, so it must not be
        /// disposed while the buttons show it.
        /// </summary>
        private void ColorButton()
        {
           
            Bitmap bmp = new Bitmap(btnKOT.Width, btnKOT.Height);
            // Only the Graphics is disposed here; the bitmap outlives this block because the
            // buttons keep drawing it.
            using(Graphics grfx=Graphics.FromImage(bmp))
            {
                
                Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                using (LinearGradientBrush buttonback = new LinearGradientBrush(rect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(),LinearGradientMode.Vertical))
                {
                    grfx.FillRectangle(buttonback, rect);
                }
            }
            foreach (Control ctl in panel1.Controls.OfType<Button>())
            {
                ctl.BackgroundImage = bmp;
                ctl.ForeColor = global.objmain.Get_btnForecolor();
            }
        }
        /// <summary>
        /// Sets up the screen from the database in this order: disables buttons for a type 5
        /// outlet, binds the outlet list, applies Table_Chart and Default_Outlet from POS_Config,
        /// then centers panel1 and colors the buttons. Any exception stops the remaining steps and
        /// shows its message under the caption Startup Error.
        /// </summary>
        private void frmstartmdi_Load(object sender, EventArgs e)
        {
            try
            {
                global.ResizeAllMdipos(this);
                // The loop body does not read the row. Any number of type 5 rows disables the same
                // five buttons, and zero rows leaves them enabled.
                DataSet ds = global.GetDataset("select * from POS_POS_Mst where POS_Typ='5'", "tbl");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    btnKotCancel.Enabled = false;
                    btnKOTMod.Enabled = false;
                    btntabletransfer.Enabled = false;
                    btnKotSplit.Enabled = false;
                    btnBillGen.Enabled = false;
                }
                // Only outlets of type 0 or 3 are listed. DisplayMember and ValueMember are set
                // before DataSource, so the items bind to POS_DESC and ID when the table arrives.
                DataSet dr1 = global.GetDataset("select ID,POS_DESC from POS_POS_Mst where POS_TYP=0 or POS_TYP=3", "tbl");
                cbooutlet.DisplayMember = "POS_DESC";
                cbooutlet.ValueMember = "ID";
                cbooutlet.DataSource = dr1.Tables[0];
                // With no selection, SelectedValue is null and cbooutlet_SelectedIndexChanged
                // skips its work, so no outlet is active unless Default_Outlet picks one below.
                cbooutlet.SelectedIndex = -1;
                DataSet drconf = global.GetDataset("select Table_Chart,Default_Outlet from POS_Config", "tbl");
                foreach(DataRow dr in drconf.Tables[0].Rows)
                {
                    // An empty Table_Chart leaves the designer layout: groupBox1 hidden and panel1
                    // shown. Any text Convert.ToBoolean cannot read, such as "1", throws and ends
                    // Load through the catch.
                    if (dr["Table_Chart"].ToString() != "")
                    {
                        if (!Convert.ToBoolean(dr["Table_Chart"].ToString()))
                        {
                            groupBox1.Visible = false;
                        }
                        else
                        {
                            panel1.Visible = false;
                            groupBox1.Visible = true;
                            if(dr["Default_Outlet"].ToString()!="")
                            {
                                // Setting SelectedValue selects the matching outlet, and the
                                // SelectedIndexChanged it raises builds the table chart. The next
                                // line copies the shown text of that item into the combo.
                                cbooutlet.SelectedValue = dr["Default_Outlet"];
                                cbooutlet.Text = cbooutlet.GetItemText(cbooutlet.SelectedItem);
                            }
                        }
                    }
                }
                // Centers panel1 using integer division. For example, a form 1024 wide and a panel
                // 383 wide give Left = (1024 - 383) / 2 = 320, and a height of 768 with a panel of
                // 274 gives Top = 247.
                panel1.Left = (this.Width - panel1.Width) / 2;
                panel1.Top = (this.Height - panel1.Height) / 2;
                ColorButton();


            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString(), "Startup Error");
            }

        }

        /// <summary>
        /// The same gate opens every function handler. When GetUserAdmin returns "VELRITOR", no
        /// check is made. Otherwise, if Get_UserRight denies the right for the current UID,
        /// CheckUserPermission is asked instead and its result overwrites global.g_strCurrentUID.
        /// An empty result ends the handler without opening anything. Only the right code, here
        /// "OG", differs between handlers.
        /// </summary>
        private void btnKOT_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "VELRITOR") { }
            else
            {
                if(!global.objmain.Get_UserRight(global.objmain.GetUID(),"OG","S","AD"))
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "OG", "AD");
                    if (global.g_strCurrentUID == "")
                        return;
                }
            }
            // With a count of 1, the form opens directly, and only when the POS type is 0; any
            // other type makes the click do nothing. With any other count, frmposmdi opens
            // instead, and the return value is stored after it is built but before Show.
            if (global.objmain.Get_RESPOSCOUNT() == 1)
            {
                if (global.objmain.Get_StrPosType() == 0)
                {
                    frmKotGenRest obj = new frmKotGenRest();
                    obj.MdiParent = this.MdiParent;
                    obj.Show();
                }
               
            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("BGN");
                frm.Show();
            }
        }

        private void btnKOTMod_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "VELRITOR") { }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "OM", "S", "AD"))
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "OM", "AD");
                    if (global.g_strCurrentUID == "")
                        return;
                }
            }
            if (global.objmain.Get_RESPOSCOUNT() == 1)
            {
                // The restaurant POS code and name are copied into the current POS code and name
                // before frmKotModify is built. btnKOT_Click does not copy them.
                global.objmain.Set_strPosCode(global.objmain.Get_strRestPosCode());
                global.objmain.Set_strPosName(global.objmain.Get_StrRestPosName());
                frmKotModify obj = new frmKotModify();
                obj.MdiParent = this.MdiParent;
                obj.Show();
            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("OMN");
                frm.Show();
            }
        }

        private void btnKotCancel_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "VELRITOR") { }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "OC", "S", "AD"))
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "OC", "AD");
                    if (global.g_strCurrentUID == "")
                        return;
                }
            }
            if (global.objmain.Get_RESPOSCOUNT() == 1)
            {
                global.objmain.Set_strPosCode(global.objmain.Get_strRestPosCode());
                global.objmain.Set_strPosName(global.objmain.Get_StrRestPosName());
                // The return value is cleared here so that a code left by an earlier frmposmdi
                // call is not still set when frmOrderCancellationTouch opens.
                global.objmain.Set_ReturnValue("");
                frmOrderCancellationTouch obj = new frmOrderCancellationTouch();
                obj.MdiParent = this.MdiParent;
                obj.Show();
            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("OCN");
                frm.Show();
            }

        }

        private void btnKotSplit_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "VELRITOR") { }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "OS", "S", "AD"))
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "OS", "AD");
                    if (global.g_strCurrentUID == "")
                        return;
                }
            }
            if (global.objmain.Get_RESPOSCOUNT() == 1)
            {
                global.objmain.Set_strPosCode(global.objmain.Get_strRestPosCode());
                global.objmain.Set_strPosName(global.objmain.Get_StrRestPosName());
                frmTransferItemKOT obj = new frmTransferItemKOT();
                // This form opens modally and not as an MDI child; it receives the POS code
                // through strPOSCode as well as through the global setters above.
                obj.strPOSCode = global.objmain.Get_strRestPosCode();
                obj.ShowDialog();

            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("OSN");
                frm.Show();
            }
        }

        private void btntabletransfer_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "VELRITOR") { }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "TT", "S", "AD"))
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "TT", "AD");
                    if (global.g_strCurrentUID == "")
                        return;
                }
            }
            // Table transfer has no outlet count branch: after the right check it always opens
            // frmShiftTable modally.
            frmShiftTable obj = new frmShiftTable();
            obj.ShowDialog();
        }

        /// <summary>
        /// Declared internal, so other classes in the assembly can call it as well as the button.
        /// </summary>
        internal void btnBillGen_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "VELRITOR") { }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "BG", "S", "AD"))
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "BG", "AD");
                    if (global.g_strCurrentUID == "")
                        return;
                }
            }
            if (global.objmain.Get_RESPOSCOUNT() == 1)
            {
                global.objmain.Set_strPosCode(global.objmain.Get_strRestPosCode());
                global.objmain.Set_strPosName(global.objmain.Get_StrRestPosName());
                frmBillGen obj = new frmBillGen();
                obj.MdiParent = this.MdiParent;
                obj.Show();
            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("BN");
                frm.Show();
            }
        }

        private void btnBillModify_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "VELRITOR") { }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "BM", "S", "AD"))
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "BM", "AD");
                    if (global.g_strCurrentUID == "")
                        return;
                }
            }
            // Bill Modify and Bill Split check Get_POSCOUNT, whereas the KOT and Bill Generation
            // handlers check Get_RESPOSCOUNT, so the two counts can send them down different
            // branches.
            if (global.objmain.Get_POSCOUNT() == 1)
            {
                frmbillmodification frm = new frmbillmodification();
                // The date picker is disabled before Show, so the modification form opens with its
                // date fixed.
                frm.dateTimePicker1.Enabled = false;
                frm.Show();
            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("BMA");
                frm.Show();
            }
        }

        private void btnBillSplit_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "VELRITOR") { }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "BS", "S", "AD"))
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "BS", "AD");
                    if (global.g_strCurrentUID == "")
                        return;
                }
            }
            if (global.objmain.Get_POSCOUNT() == 1)
            {
                frmTransferItemBill obj = new frmTransferItemBill();
                obj.ShowDialog();
            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("BSN");
                frm.Show();
            }
        }

        private void btnBillSettlement_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "VELRITOR") { }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "SB", "S", "AD"))
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "SB", "AD");
                    if (global.g_strCurrentUID == "")
                        return;
                }
            }
            // Bill Settlement and Bill Cancel share frmBillSettlement and differ only in which tab
            // pages they remove and in the window text.
            frmBillSettlement obj = new frmBillSettlement();
            // The settlement date can be changed here, unlike the Blue table path in
            // btntable_Click, which disables it.
            obj.dtpSettDate.Enabled = true;
            // Index 2 is removed before index 1, so index 1 still names the page it named at
            // first. With four pages, pages 0 and 3 remain; removing 1 first would shift page 2 to
            // index 1 and remove page 3 instead.
            obj.tabControl1.TabPages.RemoveAt(2);
            obj.tabControl1.TabPages.RemoveAt(1);
            obj.Text = "Bill Settlement";
            obj.dtpCancelDate.Enabled = false;
            obj.dtpundo.Enabled = false;
            obj.dtpundosettlement.Enabled = false;
            obj.Show();
        }

        private void btnBillCancel_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "VELRITOR") { }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "BC", "S", "AD"))
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "BC", "AD");
                    if (global.g_strCurrentUID == "")
                        return;
                }
            }
            frmBillSettlement obj = new frmBillSettlement();
            obj.dtpSettDate.Enabled = true;
            obj.Text = "Bill Cancellation";
            // The higher index is removed first for the same reason. Of pages 0 to 3, the original
            // pages 1 and 2 remain.
            obj.tabControl1.TabPages.RemoveAt(3);
            obj.tabControl1.TabPages.RemoveAt(0);
            obj.dtpCancelDate.Enabled = false;
            obj.dtpundo.Enabled = false;
            obj.dtpundosettlement.Enabled = false;
            obj.Show();
        }

        private void btnLiveSale_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin() == "VELRITOR") { }
            else
            {
                if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "SV", "S", "AD"))
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "SV", "AD");
                    if (global.g_strCurrentUID == "")
                        return;
                }
            }
            frmDashboard dashboard = new frmDashboard();
            dashboard.ShowDialog();
        }

        /// <summary>
        /// Table View runs no right check, so any user can open frmTableStatus.
        /// </summary>
        private void btnSaleView_Click(object sender, EventArgs e)
        {
            frmTableStatus obj = new frmTableStatus();
            obj.ShowDialog();
        }

        /// <summary>
        /// Draws a 5 pixel outset border in ControlDarkDark on all four sides over the button's own
        /// painting. The other button paint handlers and pnltable_Paint draw the same border on
        /// their controls.
        /// </summary>
        private void btnKOT_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnKOT.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void btnKOTMod_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnKOTMod.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void btnKotCancel_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnKotCancel.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void btnKotSplit_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnKotSplit.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void btntabletransfer_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btntabletransfer.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void btnBillGen_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnBillGen.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void btnBillModify_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnBillModify.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void btnBillSplit_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnBillSplit.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void btnBillSettlement_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnBillSettlement.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void btnBillCancel_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnBillCancel.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void btnLiveSale_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnLiveSale.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void btnSaleView_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.btnSaleView.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Chooses an action by comparing the button's BackColor with exact Color values, so these
        /// must stay the ones findcolor returns. A White table opens a new order only when the
        /// outlet type is 0; otherwise a click on it does nothing. Red asks for KOT or bill, and
        /// Blue opens settlement for the table's bill, unless its right check was just cancelled.
        /// </summary>
        private void btntable_Click(object sender, EventArgs e)
        {
            // Every table button gets this handler in cbooutlet_SelectedIndexChanged, and its Tag
            // holds the table number.
            Button Btn = (Button)sender;
            // The outlet type is stored before any branch, so it is set even when a White click on
            // an outlet of another type opens nothing.
            global.objmain.Set_StrPosType(postyp);
            if(Btn.BackColor==Color.White)
            {
                if (postyp == 0)
                {
                    global.objmain.Set_strPosCode(posid.ToString());
                    global.objmain.Set_strPosName(posname);
                    frmKotGenRest frm = new frmKotGenRest();
                    frm.MdiParent = this.MdiParent;
                    // Passing the Tag through cbotable.Text opens the order form with this table
                    // already entered.
                    frm.cbotable.Text = Btn.Tag.ToString();
                    frm.Show();
                }
            }
            else if(Btn.BackColor==Color.Red)
            {
                // returnval is cleared before the dialog, so only a "K" set by this dialog opens a
                // KOT. Any other value, including an empty one left when the dialog closes without
                // a choice, opens frmBillGen.
                global.returnval = "";
                frmSelectonTable objsel = new frmSelectonTable();
                objsel.ShowDialog();
                if (global.returnval == "K")
                {
                    global.objmain.Set_strPosCode(posid.ToString());
                    global.objmain.Set_strPosName(posname);
                    frmKotGenRest frm = new frmKotGenRest();
                    frm.MdiParent = this.MdiParent;
                    frm.cbotable.Text = Btn.Tag.ToString();
                    frm.Show();
                }
                else
                {
                    global.objmain.Set_strPosCode(posid.ToString());
                    global.objmain.Set_strPosName(posname);
                    frmBillGen frm = new frmBillGen();
                    frm.MdiParent = this.MdiParent;
                    frm.cbotable.Text = Btn.Tag.ToString();
                    frm.Show();
                }
            }else if(Btn.BackColor==Color.Blue && !terefused)
            {
                frmBillSettlement obj1 = new frmBillSettlement();
                obj1.dtpSettDate.Enabled = false;
                obj1.tabControl1.TabPages.RemoveAt(2);
                obj1.tabControl1.TabPages.RemoveAt(1);
                obj1.Text = "Bill Settlement";
                obj1.dtpCancelDate.Enabled = false;
                obj1.dtpundo.Enabled = false;
                obj1.dtpundosettlement.Enabled = false;
                string billnum = "";
                // Reads the bill numbers in state B for this outlet and table. Single quotes in
                // the table number are doubled so that the string literal stays closed.
                DataSet ds2 = global.GetDataset("select Bill_No from POS_BILL_TRN where POSID='" + posid.ToString() + "' and STS='B' and Tbl='" + Btn.Tag.ToString().Replace("'", "''") + "'", "tbl");
                // With several rows, the last Bill_No read is the one kept. With none, billnum
                // stays empty and the bill combo is left blank.
                foreach (DataRow dr in ds2.Tables[0].Rows)
                {
                    obj1.cboSettPOS.Text = posname;
                    obj1.cboSettPOS.SelectedValue = posid;
                    billnum = dr["Bill_No"].ToString();
                    obj1.cboSettBillNo.Text = dr["Bill_No"].ToString();

                }
                obj1.cboSettBillNo.Text = billnum;
                obj1.cboSettBillNo.Focus();
                obj1.ShowDialog();
                // Once the modal dialog closes, the open frmstartmdi is found by name and its
                // outlet handler is rerun, so that tables settled in the dialog get new colors.
                frmstartmdi objstart =(frmstartmdi)System.Windows.Forms.Application.OpenForms["frmstartmdi"];
                objstart.cbooutlet_SelectedIndexChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// One paint handler serves all table buttons, taking the button from sender since they are
        /// created at run time.
        /// </summary>
        private void btntable_paint(object sender, PaintEventArgs e)
        {
            Button Btn = (Button)sender;
            ControlPaint.DrawBorder(e.Graphics, Btn.ClientRectangle,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                      SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// For a Blue table the right check runs on any mouse button, so a left click may ask for
        /// permission before the Click handler runs; a cancelled check stops that Click too. The
        /// context menu opens only on a right click, and only once the check passes.
        /// </summary>
        private void BtnItem_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            // Reset on every press, so a refusal from an earlier press cannot block the clicks
            // that follow.
            terefused = false;
            if (btn.BackColor == Color.Blue)
            {
                if (global.objmain.GetUserAdmin() == "VELRITOR") { }
                else
                {
                    if (!global.objmain.Get_UserRight(global.objmain.GetUID(), "TE", "S", "AD"))
                    {
                        global.g_strCurrentUID = global.CheckUserPermission("S", "TE", "AD");
                        // Only an empty result counts as refused. A left press that is refused
                        // also suppresses the Blue branch of the Click that follows, because
                        // MouseDown runs before Click.
                        terefused = global.g_strCurrentUID == "";
                        if (terefused)
                            return;
                    }
                }
                // Only a right press opens the menu; other buttons fall through with the check
                // already done.
                switch (e.Button)
                {
                    case MouseButtons.Right:
                        Point p = Cursor.Position;
                        contextitem.Show(this, new Point(p.X, p.Y));
                        break;
                }

            }
        }
        /// <summary>
        /// Returns Blue when a bill in state B exists for the business date, outlet and any order
        /// on this table, Red when an open order (STS O) exists for the table, and White otherwise.
        /// For Blue, amount is the bill's Total; for Red, it is the sum of ITEM_AMT over the
        /// table's open orders. stw comes from whichever row was read, and both out values stay ""
        /// and 0 when the table is White.
        /// </summary>
        private Color findcolor(string tableNo,out string stw,out double amount)
        {
            stw = "";
            amount = 0;
            bool billtable = false;
            Color colorcode = Color.White;
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select sts,Total,stw from POS_BILL_TRN where property_id=@propertyId and dt=@dt and POSID=@posId and Bill_no in(select Bill_no from POS_order_trn where property_id=@propertyId and dt=@dt and POSID=@posId and tbl=@tableNo)   and sts='B'";
            cmd.Parameters.AddWithValue("@propertyId", global.objmain.Get_PropertyId());
            // The date goes in as a yyyy/MM/dd string from Get_SYSDATE, and @posId is the combo's
            // SelectedValue as text, so the outlet must be chosen before this runs.
            cmd.Parameters.AddWithValue("@dt", global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"));
            cmd.Parameters.AddWithValue("@posId", Convert.ToString(cbooutlet.SelectedValue));
            cmd.Parameters.AddWithValue("@tableNo", tableNo);
            // Runs on the shared global.conn, which has to be open before the first table is
            // colored.
            cmd.Connection = global.conn;
            SqlDataReader dr3 = cmd.ExecuteReader();
            // Only the first matching bill is read; its Total sets the amount, and an empty Total
            // leaves the amount at 0.
            if (dr3.Read())
            {
                colorcode = Color.Blue;
                if (dr3["Total"].ToString() != "")
                    amount = Convert.ToDouble(dr3["Total"]);
                stw = dr3["Stw"].ToString();
            }
            else
            {
                // The first reader is disposed before the command runs again, because a
                // SqlConnection without multiple active result sets allows only one open reader at
                // a time.
                dr3.Dispose();
                cmd.Dispose();
               
                // Only CommandText changes; the four parameters added for the bill query are
                // reused by this order query.
                cmd.CommandText = "select sts,stw from POS_ORDER_TRN where property_id=@propertyId and dt=@dt and POSID=@posId and tbl=@tableNo and STS='O'";
                cmd.Connection = global.conn;
                dr3 = cmd.ExecuteReader();
                if (dr3.Read())
                {
                    // The query already filters on STS = 'O', so any row it returns makes the
                    // table Red and sets billtable.
                    if (dr3["sts"].ToString() == "O")
                    {
                        colorcode = Color.Red;
                        billtable = true;
                    }
                    stw = dr3["stw"].ToString();
                    dr3.Dispose();
                    cmd.Dispose();
                }
                dr3.Dispose();
                cmd.Dispose();
            }
            dr3.Dispose();
            cmd.Dispose();
            if (billtable)
            {
                // Sums the item amounts of every open order on the table. Quotes in the outlet and
                // table values are doubled as in the other inline queries.
                DataSet ds = global.GetDataset("select sum(ITEM_AMT) as Amt from POS_ITEM_TRN where property_id=" + global.objmain.Get_PropertyId() + " and dt='" + global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd") + "' and POSID='" + Convert.ToString(cbooutlet.SelectedValue).Replace("'", "''") + "' and Order_no in(select Order_No from POS_Order_Trn where property_id=" + global.objmain.Get_PropertyId() + " and dt='" + global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd") + "' and POSID='" 
                    + Convert.ToString(cbooutlet.SelectedValue).Replace("'", "''") + "' and tbl='" + tableNo.Replace("'", "''") + "' and STS='O')", "tbl");
                foreach (DataRow dr1 in ds.Tables[0].Rows)
                {
                    // SUM over no rows gives NULL, which reads as empty text, so amount stays 0.
                    // For example, items of 120.00 and 80.50 give an amount of 200.5.
                    if (dr1["amt"].ToString() != "")
                        amount = Convert.ToDouble(dr1["Amt"]);
                }
            }
           
            return colorcode;
        }
        /// <summary>
        /// Reloads the outlet's ID, name and type into the fields, then rebuilds the table chart in
        /// two passes: first it lays out one button per active table, then it colors each one and
        /// appends its stw and amount. A null SelectedValue, as with no selection, skips everything
        /// and leaves the panel as it was.
        /// </summary>
        private void cbooutlet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbooutlet.SelectedValue != null)
            {
                DataSet ds1 = global.GetDataset("Select ID,POS_DESC,POS_TYP from pos_pos_mst where ID='" +
                    cbooutlet.SelectedValue.ToString().Replace("'", "''") + "'", "tbl");
                // ID is matched by equality. If several rows came back, the last would set the
                // fields; with none, the previous outlet's values stay.
                foreach (DataRow dr in ds1.Tables[0].Rows)
                {
                    posid = Convert.ToInt32(dr["ID"]);
                    posname = dr["POS_Desc"].ToString();
                    postyp = Convert.ToInt32(dr["POS_TYP"]);
                }
                // Clearing drops the old buttons before new ones are added. Without it, each
                // refresh (and Activated triggers one) would stack buttons on top of the previous
                // ones. They are disposed first, since Clear alone keeps their window handles.
                foreach (Control ctl in pnltable.Controls.OfType<Button>().ToArray())
                    ctl.Dispose();
                pnltable.Controls.Clear();
                // Only active tables (status A) appear, ordered by Ttop and then Table_No, which
                // sets their order in the grid.
                DataSet ds = global.GetDataset("select * from POS_Table_MST where POSID='" + cbooutlet.SelectedValue.ToString().Replace("'", "''") + "' and status='A' order by Ttop,Table_No", "tbl");
                // The grid holds 14 buttons per row at 95 by 90 pixels. For example, the 16th
                // table (index 15) lands at col 1, row 1, so Left = 95 + 3 = 98 and Top = 90 + 2 =
                // 92.
                int row = 0;
                int col = 0;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Button Btn = new Button();
                    Btn.Tag = dr["Table_No"].ToString();
                    Btn.Text = dr["Table_No"].ToString();
                    Btn.Width = 95;
                    Btn.Height = 90;
                    Btn.Top = row * 90 + 2;
                    Btn.Left = (col)*95 + 3;
                    Btn.ForeColor = Color.DarkGreen;
                    // LemonChiffon is only an initial color: the second loop replaces it with
                    // White, Red or Blue from findcolor for every button.
                    Btn.BackColor = Color.LemonChiffon;
                    // MouseDown runs before Click on the same press, so BtnItem_MouseDown sets
                    // terefused before btntable_Click reads it.
                    Btn.MouseDown += BtnItem_MouseDown;
                    pnltable.Controls.Add(Btn);
                    col++;
                    if (col == 14)
                    {
                        col = 0;
                        row++;
                    }
                    Btn.Click += btntable_Click;
                    Btn.Paint += btntable_paint;
                }

                // Each table costs one or two reader queries, plus a sum query when it is Red, so
                // a refresh grows with the number of tables.
                foreach (Control ctl in pnltable.Controls.OfType<Button>())
                {
                    string stw;
                    double amount;
                    ctl.BackColor = findcolor(ctl.Tag.ToString(),out stw, out amount);
                    // White text is used on the dark Red and Blue backgrounds; White tables keep
                    // DarkGreen text.
                    if (ctl.BackColor == Color.Red || ctl.BackColor == Color.Blue)
                        ctl.ForeColor = Color.White;
                    if (ctl.BackColor == Color.Red)
                    {
                        // The text becomes, for example, "5\nStw: name\nAmount: 200.50", with the
                        // Stw line left out when stw is empty. The amount is formatted to two
                        // decimals.
                        if (stw != "")
                        ctl.Text = ctl.Text + "\nStw: " + stw;
                        ctl.Text = ctl.Text + "\nAmount: " + amount.ToString("0.00");
                    }
                    else if(ctl.BackColor==Color.Blue)
                    {
                      
                        if (stw != "")
                            ctl.Text = ctl.Text + "\nStw: " + stw;
                        ctl.Text = ctl.Text + "\nAmount: " + amount.ToString("0.00");
                    }
                }
            }
        }

        /// <summary>
        /// Runs each time the form becomes active again, such as after a child form closes, so the
        /// table colors follow the orders and bills saved meanwhile. It does nothing while no
        /// outlet is selected.
        /// </summary>
        private void frmstartmdi_Activated(object sender, EventArgs e)
        {
            groupBox1.Location = new Point(12, 15);
            cbooutlet_SelectedIndexChanged(this, new EventArgs());
        }

        /// <summary>
        /// Draws the same 5 pixel outset border around the table panel as around the buttons.
        /// </summary>
        private void pnltable_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.pnltable.ClientRectangle,
                     SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                     SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                     SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset,
                     SystemColors.ControlDarkDark, 5, ButtonBorderStyle.Outset);
        }
    }
}
