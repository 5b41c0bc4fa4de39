/*
 * Runs the main MDI window of the restaurant billing module. On load it opens the database
 * connection, shows a start child form, hides the KOT-editing and bill-generation controls when a
 * POS of type 5 exists, reconciles the software date with the system date, fills the status bar
 * and settles the shift. Most menu handlers check a user right by a two-letter code before opening
 * their form. The KOT, bill and live-sale toolbar buttons forward to the matching menu handler, so
 * both paths share one check. POS-bound actions either open their form directly when the POS count
 * is 1, or open frmposmdi after setting a per-action return value.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Main;
using Restaurant.Reports;

namespace Restaurant
{
    public partial class BillingForm : Form
    {
        private int childFormNumber = 0;

        public BillingForm()
        {
            // Builds all menus, toolbar buttons and status labels and wires their Click handlers,
            // plus the form's Load, Paint, KeyPress and FormClosed events, so it must run before
            // any of those handlers can touch the controls.
            InitializeComponent();
        }

        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the form raises FormClosed, whose handler closes the global database
            // connection.
            Close();
        }

        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array copy, so closing each child inside the loop does not
            // disturb the iteration.
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }

        /// <summary>
        /// The order of steps matters: the connection is opened first because every later step
        /// reads from the database. The date is reconciled before the status bar shows APP DATE,
        /// and the shift is resolved last.
        /// </summary>
        private void BillingForm_Load(object sender, EventArgs e)
        {
            global.ConnectionOpen();
            // Passes the frame's size as it is at load time to the shared main object.
            global.objmain.Set_Mdi_Height(Height);
            global.objmain.Set_Mdi_width(Width);
            global.objmain.Set_SubModule("S");
            this.Text = global.objmain.getCompName();
            // The start form is made an MDI child of this window, so it lives inside the frame
            // rather than as a separate top-level window.
            frmstartmdi a = new frmstartmdi();
            a.MdiParent = this;
            a.Show();
            // If the query returns at least one row, the KOT modify, cancel and split controls,
            // table transfer and bill generation are hidden in both the menu and the toolbar.
            // Further rows only repeat the same assignments, and no rows leaves everything
            // visible.
            DataSet ds2 = global.GetDataset("select * from POS_POS_Mst where POS_Typ='5'", "tbl");
            foreach (DataRow dr1 in ds2.Tables[0].Rows)
            {
                kotmodification.Visible = false;
                kotsplit.Visible = false;
                kotcancellation.Visible = false;
                TableTransfer.Visible = false;
                Toolbillgenerate.Visible = false;

                KOTMOD.Visible = false;
                kotCancel.Visible = false;
                toolkotSplit.Visible = false;
                toolbillgen.Visible = false;
                tooltabletransfer.Visible = false;
            }




            // Both dates are formatted as yyyy/MM/dd before comparing, so only the calendar day
            // counts. Two moments on the same day with different times are treated as equal and
            // skip the prompt.
            if (DateTime.Now.ToString("yyyy/MM/dd") != global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
            {
                frmDialogResultYesNo msgYesNo = new frmDialogResultYesNo();
                msgYesNo.lblcaption.Text = "Date Not Same";
                msgYesNo.lblmsg.Text = "Software Date and System Date Not Same, Do You Want to Change the Date";
                msgYesNo.ShowDialog();
                msgYesNo.Dispose();
                // global.bolmsgyesno is read after the yes/no dialog has closed; when it is true
                // the change-date dialog is shown modally.
                if (global.bolmsgyesno == true)
                {
                    frmchangedate frm = new frmchangedate();
                    frm.ShowDialog();
                    frm.Dispose();
                }

                // The software date is reloaded from POS_Config whether or not the user chose to
                // change it. With several rows, the last row's SYS_DATE wins; with none, the
                // previous date stays.
                DataSet ds = global.GetDataset("Select * from POS_Config", "tbl");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    global.objmain.Set_SYSDATE(Convert.ToDateTime(dr["SYS_DATE"]));
                }


            }


            // The date shown here is the software date after any change above, formatted like
            // 05/Jan/2000.
            toolStripStatusLabel1.Text = "APP DATE: " + global.objmain.Get_SYSDATE().ToString("dd/MMM/yyyy");
            toolStripStatusLabel2.Text = "User ID: " + global.objmain.GetUID();
            toolStripStatusLabel6.Text = "Version: " + Application.ProductVersion;
            toolStripStatusLabel7.Text = "Company: " + global.objmain.getCompName();
            // The first status label is cleared and stays empty in this code.
            toolStripStatusLabel5.Text = "";


            // When the BOS flag is on, the shift check runs and the shift-change menu is enabled;
            // otherwise the shift is fixed to SHIFT1 and shift changing is disabled.
            if (global.objmain.Get_g_strBOS() == true)
            {
                toolshiftchange.Enabled = true;
                global.prcCheckShift("");
                if (global.objmain.Get_Shift() == "")
                {
                    // Returning here skips the rest of Load, so the Shift status label is left
                    // empty when no shift is set.
                    return;
                }
            }
            else
            {
                toolshiftchange.Enabled = false;

                // In this branch the Shift status label is never filled, even though the shift is
                // set.
                global.objmain.Set_Shift("SHIFT1");
            }

            // Only reached with BOS on when a shift has been set, so the label shows that shift.
            if (global.objmain.Get_g_strBOS() == true)
            {
                if (global.objmain.Get_Shift() == "")
                {
                    frmShiftOp frm = new frmShiftOp();
                    frm.ShowDialog();
                }
                toolStripStatusLabel8.Text = "Shift: " + global.objmain.Get_Shift();
            }
        }


        private void Close_Click(object sender, EventArgs e)
        {
            // Closes the connection before locating this window by its designer Name "BillingForm"
            // and closing it; FormClosed then calls ConnectionClose again.
            global.ConnectionClose();
            BillingForm frm = (BillingForm)Application.OpenForms["BillingForm"];
            frm.Close();
        }
        /// <summary>
        /// Permission pattern shared by the handlers below: a user whose admin value equals the
        /// fixed literal skips all checks. Otherwise Get_UserRight is asked for the right code
        /// (here OG) with module "S" and mode "AD". If that fails, CheckUserPermission is called
        /// with the same codes; an empty result stops the handler, and any other result is stored
        /// in global.g_strCurrentUID.
        /// </summary>
        private void kotgeneration_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "OG", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "OG", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }
            frmposmdi frm = new frmposmdi();
            // The return value is set before Show so frmposmdi is opened with the "BGN" code
            // already in place.
            global.objmain.Set_ReturnValue("BGN");
            frm.Show();
        }

        /// <summary>
        /// Internal rather than private, so other classes in the assembly can call it directly.
        /// </summary>
        internal void Toolbillgenerate_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "BG", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "BG", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }

            // With a restaurant POS count of exactly 1, the POS code and name are copied from the
            // restaurant POS into the current POS and bill generation opens as an MDI child. Any
            // other count goes through frmposmdi with the code "BN".
            if (global.objmain.Get_RESPOSCOUNT() == 1)
            {
                global.objmain.Set_strPosCode(global.objmain.Get_strRestPosCode());
                global.objmain.Set_strPosName(global.objmain.Get_StrRestPosName());
                frmBillGen frm = new frmBillGen();
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("BN");
                frm.Show();
            }
        }

        /// <summary>
        /// Uses the same SV right as Sale View, and opens the dashboard modally, so the frame is
        /// blocked until it closes.
        /// </summary>
        private void menulivesale_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "SV", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "SV", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }
            frmDashboard frm = new frmDashboard();
            frm.ShowDialog();
        }

        /// <summary>
        /// Shares the SV right with Live Sale; only the opened form differs.
        /// </summary>
        private void toolsaleview_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "SV", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "SV", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }
            frmSaleView frm = new frmSaleView();
            frm.ShowDialog();
        }

        /// <summary>
        /// Bill and kitchen reprint open the same form class and differ only in the right checked
        /// (BR here, OR below) and in the window title.
        /// </summary>
        private void toolbillReprint_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "BR", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "BR", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }
            frmBillReprint frm = new frmBillReprint();
            frm.Text = "Bill Reprint";
            frm.ShowDialog();
            
        }
        private void toolKitchenReprint_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "OR", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "OR", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }
            frmBillReprint frm = new frmBillReprint();
            // The title is the only thing set before ShowDialog that tells this instance apart
            // from a bill reprint.
            frm.Text = "Kitchen Reprint";
            frm.ShowDialog();
        }

        private void kotmodification_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "OM", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "OM", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }

            // Same single-POS rule as bill generation: with a restaurant POS count of 1 the
            // current POS is set and the form opens as an MDI child; otherwise frmposmdi gets
            // "OMN".
            if (global.objmain.Get_RESPOSCOUNT() == 1)
            {
                global.objmain.Set_strPosCode(global.objmain.Get_strRestPosCode());
                global.objmain.Set_strPosName(global.objmain.Get_StrRestPosName());
                frmKotModify frm = new frmKotModify();
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("OMN");
                frm.Show();
            }
        }

        private void kotcancellation_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "OC", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "OC", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }


            if (global.objmain.Get_RESPOSCOUNT() == 1)
            {
                global.objmain.Set_strPosCode(global.objmain.Get_strRestPosCode());
                global.objmain.Set_strPosName(global.objmain.Get_StrRestPosName());
                // Unlike the other direct paths, this one clears the return value before opening
                // the cancellation form.
                global.objmain.Set_ReturnValue("");
                frmOrderCancellationTouch frm = new frmOrderCancellationTouch();
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("OCN");
                frm.Show();
            }
        }

        private void kotsplit_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "OS", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "OS", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }
            // Single-POS path opens the transfer dialog modally with a fixed dialog border. It
            // passes the current POS code through strPOSCode, read after the Set_strPosCode call
            // above.
            if (global.objmain.Get_RESPOSCOUNT() == 1)
            {
                global.objmain.Set_strPosCode(global.objmain.Get_strRestPosCode());
                global.objmain.Set_strPosName(global.objmain.Get_StrRestPosName());
                frmTransferItemKOT frm = new frmTransferItemKOT();
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.strPOSCode = global.objmain.Get_strPosCode();
                frm.ShowDialog();
            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("OSN");
                frm.Show();
            }
        }

        /// <summary>
        /// Table transfer has no POS-count branch; after the TT check it always opens the
        /// table-shift dialog modally.
        /// </summary>
        private void TableTransfer_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "TT", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "TT", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }

            frmShiftTable frm = new frmShiftTable();
            frm.ShowDialog();

        }
        private void toolbillmodification_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "BM", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "BM", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }

            // Bill modification branches on Get_POSCOUNT rather than the restaurant POS count, and
            // does not copy a POS code before opening the form.
            if (global.objmain.Get_POSCOUNT() == 1)
            {
                frmbillmodification frm = new frmbillmodification();
                // The date picker is disabled in the single-POS path, so the user cannot change it
                // there.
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

        private void BillingForm_Paint(object sender, PaintEventArgs e)
        {
            try
            {

                // A 90-degree angle runs the gradient vertically, AliceBlue at the top to Gold at
                // the bottom, filling the whole client area on each repaint. The brush is disposed
                // by the using block.
                using (LinearGradientBrush br = new LinearGradientBrush(this.ClientRectangle, Color.AliceBlue, Color.Gold, 90f))
                {
                    e.Graphics.FillRectangle(br, this.ClientRectangle);
                }

            }
            catch 
            {
            }

        }

        private void billsettlement_Click(object sender, EventArgs e)
        {
           
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "SB", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "SB", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }

            frmBillSettlement frm = new frmBillSettlement();
            frm.dtpSettDate.Enabled = true;
            // Pages are removed from the higher index first so the lower index still points at the
            // intended page. With four pages 0 to 3, removing 2 and then 1 leaves original pages 0
            // and 3; the reverse order would remove original pages 1 and 3 instead.
            frm.tabControl1.TabPages.RemoveAt(2);
            frm.tabControl1.TabPages.RemoveAt(1);
            frm.Text = "Bill Settlement";
            // Only the settlement date stays editable; the cancel and undo date pickers are
            // disabled.
            frm.dtpCancelDate.Enabled = false;
            frm.dtpundo.Enabled = false;
            frm.dtpundosettlement.Enabled = false;


            frm.Show();

        }

        private void billcancellation_Click(object sender, EventArgs e)
        {
           
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "BC", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "BC", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }
            // Bill cancellation reuses the settlement form with a different set of tab pages and a
            // different title.
            frmBillSettlement frm = new frmBillSettlement();
            frm.dtpSettDate.Enabled = true;
            frm.Text = "Bill Cancellation";
            // Removing 3 before 0 keeps indices valid: from pages 0 to 3, removing 3 leaves 0, 1,
            // 2, and removing 0 leaves original pages 1 and 2. This needs at least four pages to
            // start with.
            frm.tabControl1.TabPages.RemoveAt(3);
            frm.tabControl1.TabPages.RemoveAt(0);
            frm.dtpCancelDate.Enabled = false;
            frm.dtpundo.Enabled = false;
            frm.dtpundosettlement.Enabled = false;
            frm.Show();

        }

        private void toolbillsplitm_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "BS", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "BS", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }
            // Like bill modification, this uses Get_POSCOUNT; the single-POS path shows the
            // transfer dialog modally, and any other count goes through frmposmdi with "BSN".
            if (global.objmain.Get_POSCOUNT() == 1)
            {
                frmTransferItemBill frm = new frmTransferItemBill();
                frm.ShowDialog();
            }
            else
            {
                frmposmdi frm = new frmposmdi();
                global.objmain.Set_ReturnValue("BSN");
                frm.Show();
            }
        }

        /// <summary>
        /// The DE right guards both Change Date and Shift Change.
        /// </summary>
        private void toolchangedate_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "DE", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "DE", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }
            frmchangedate frm = new frmchangedate();
            frm.ShowDialog();
        }

        /// <summary>
        /// This and the toolbar handlers below pass this form and a new EventArgs to the menu
        /// handler. The targets do not read their arguments, so a button click behaves exactly like
        /// its menu item, including the permission check.
        /// </summary>
        private void KOTGen_Click(object sender, EventArgs e)
        {
            kotgeneration_Click(this,new EventArgs());
        }

        private void KOTMOD_Click(object sender, EventArgs e)
        {
            kotmodification_Click(this, new EventArgs());
        }

        private void kotCancel_Click(object sender, EventArgs e)
        {
            kotcancellation_Click(this, new EventArgs());
        }

        private void toolkotSplit_Click(object sender, EventArgs e)
        {
            kotsplit_Click(this, new EventArgs());
        }

        private void tooltabletransfer_Click(object sender, EventArgs e)
        {
            TableTransfer_Click(this, new EventArgs());
        }

        private void toolbillgen_Click(object sender, EventArgs e)
        {
            Toolbillgenerate_Click(this, new EventArgs());
        }

        private void toolbillmodify_Click(object sender, EventArgs e)
        {
            toolbillmodification_Click(this, new EventArgs());
        }

        private void toolbillsettlement_Click(object sender, EventArgs e)
        {
            billsettlement_Click(this, new EventArgs());
        }

        private void toolbillsplit_Click(object sender, EventArgs e)
        {
            toolbillsplitm_Click(this, new EventArgs());
        }

        private void toolbillcancel_Click(object sender, EventArgs e)
        {
            billcancellation_Click(this, new EventArgs());
        }

        private void toolivesale_Click(object sender, EventArgs e)
        {
            menulivesale_Click(this, new EventArgs());
        }

        /// <summary>
        /// Checks the same DE right as Change Date before opening the shift dialog modally; the
        /// menu item is only enabled when BOS is on.
        /// </summary>
        private void toolshiftchange_Click(object sender, EventArgs e)
        {
            if (global.objmain.GetUserAdmin()=="VELRITOR")
            {
            }
            else
            {
                if (global.objmain.Get_UserRight(global.objmain.GetUID(), "DE", "S", "AD") == false)
                {
                    global.g_strCurrentUID = global.CheckUserPermission("S", "DE", "AD");
                    if (global.g_strCurrentUID == "")
                    {
                        return;
                    }
                }
            }
            frmShiftOp frm = new frmShiftOp();
            frm.ShowDialog();
        }
        /// <summary>
        /// Opens the table status form modally with no permission check, the same as the Table View
        /// toolbar button.
        /// </summary>
        private void tooltableview_Click(object sender, EventArgs e)
        {

            frmTableStatus frm = new frmTableStatus();
            frm.ShowDialog();
        }

        private void BillingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the window closes, whether from the exit menu, the toolbar button or
            // the Escape prompt.
            global.ConnectionClose();
        }

        

        private void BillingForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape; a Yes answer closes the window, and any other answer leaves
            // it open.
            if (e.KeyChar == (char)27)
            {
                DialogResult result = MessageBox.Show("Sure to Exit", "Exit", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // Finds this window by its designer Name through Application.OpenForms and
                    // casts it, then closes it, which raises FormClosed.
                    BillingForm frm = (BillingForm)Application.OpenForms["BillingForm"];
                    frm.Close();
                }
            }
        }

        /// <summary>
        /// Stock inventory, item master and the receipt printer report open modally without any
        /// user-right check.
        /// </summary>
        private void toolstockinventory_Click(object sender, EventArgs e)
        {
            frmbasicstockoperation frm = new frmbasicstockoperation();
            frm.ShowDialog();

        }

        private void toolitemmaster_Click(object sender, EventArgs e)
        {
            frmItemMasterDetail frm = new frmItemMasterDetail();
            frm.ShowDialog();

        }
        private void toolReceiptPrinter_Click(object sender, EventArgs e)
        {
            frmReceiptPrinterReport frm = new frmReceiptPrinterReport();
            frm.ShowDialog();
        }

        /// <summary>
        /// Same action as the Table View menu item, kept as a separate handler for the toolbar
        /// button.
        /// </summary>
        private void toolTabView_Click(object sender, EventArgs e)
        {
            frmTableStatus frm = new frmTableStatus();
            frm.ShowDialog();
        }
    }
}
