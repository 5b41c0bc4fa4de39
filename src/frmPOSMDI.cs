/*
 * Shows one row of active POS outlet buttons plus a CLOSE button. When an outlet is clicked, it
 * records that outlet in global.objmain and opens the screen for the current operation, read from
 * the code returned by Get_ReturnValue. frmpos_Load picks the outlets, narrowing to POS types 0, 1
 * and 3 for the codes OMN, OCN, BN and TBT, and to this machine's configured outlets when POS
 * configuration is on. It then sizes and centres the form and calls ColorButton. btngrp_Click
 * stores the outlet's code, name and type, then opens most screens as MDI children of the open
 * BillingForm, shows a few modally, and closes this form; LogOff re-checks the user instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;



namespace Restaurant
{
    public class frmposmdi : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays null because InitializeComponent creates no components; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frmposmdi()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Marks the focused button with a 3-pixel red border, visible because the style is
        /// switched to Flat.
        /// </summary>
        private void btngrp_Enter(object sender, System.EventArgs e)
        {
            Button b = (Button)sender;
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 3;
            b.FlatAppearance.BorderColor = Color.Red;
        }
        /// <summary>
        /// Returns the button to the standard style when focus moves away.
        /// </summary>
        private void btngrp_Leave(object sender, System.EventArgs e)
        {
            Button b = (Button)sender;
            b.FlatStyle = FlatStyle.Standard;
            b.FlatAppearance.BorderSize = 3;
            b.FlatAppearance.BorderColor = Color.Black;
        }
        private void btngrp_Click(object sender, System.EventArgs e)
        {
           
            // Dispatch goes by the button's Text, so any button whose text is exactly "CLOSE" or
            // "LogOff" takes those branches rather than the outlet branch.
            Button b = sender as Button;
         
            if (b.Text == "CLOSE")
            {



                // Unlike an outlet button, CLOSE only closes this selector and changes nothing in
                // objmain.
                this.Close();



            }
            else if (b.Text == "LogOff")
            {

                // The selector is closed before the user check runs; the rest of the handler still
                // executes.
                this.Close();


                global.objmain.Set_TrnType("Close");
                global.objmain.Set_FrmPos(new frmpos());

                global.g_strCurrentUID = global.CheckUserPermission("S", "OG", "AD");

                // An empty user ID from the permission check ends the handler here, with objmain's
                // user ID and type unchanged.
                if (global.g_strCurrentUID == "")
                { return; }


                SqlCommand cmdpos = new SqlCommand();
                cmdpos.CommandText = "select * from POS_EMP_MST where USERID=@uid and status='A'";
                cmdpos.Parameters.AddWithValue("@uid", global.g_strCurrentUID);
                cmdpos.Connection = global.conn;
                // Only an active employee row (status 'A') updates objmain's user ID and type;
                // otherwise they keep their earlier values.
                SqlDataReader rs = cmdpos.ExecuteReader();
                if (rs.Read())
                {
                    global.objmain.SetUID(global.g_strCurrentUID);
                    global.objmain.SetUserTyp(Convert.ToInt32(rs["usertyp"].ToString()));


                }
                rs.Dispose();
                cmdpos.Dispose();

                this.Hide();


            }
            else
            {                

                // Tag holds the outlet ID and Text its description, both set in frmpos_Load.
                global.objmain.Set_strPosCode(b.Tag.ToString());
                global.objmain.Set_strPosName(b.Text);

                SqlCommand cmdpos = new SqlCommand();
                cmdpos.CommandText = "select POS_TYP from POS_POS_MST where ID=@id ";
                cmdpos.Parameters.AddWithValue("@id", global.objmain.Get_strPosCode());
                cmdpos.Connection = global.conn;
                // If no row matches the ID, the POS type keeps its previous value, and the routing
                // below uses that value.
                SqlDataReader rs = cmdpos.ExecuteReader();
                if (rs.Read())
                {
                    global.objmain.Set_StrPosType(Convert.ToInt32(rs["POS_TYP"]));

                }
                rs.Dispose();
                cmdpos.Dispose();


                // Each return-value code selects the screen to open; the outlet's POS type matters
                // only for BGN and for BL or an empty code.
                if (global.objmain.Get_ReturnValue() == "BGN")
                {
                    // Bill Generation for New Bill
                    if (global.objmain.Get_StrPosType() == 0) //Restaurant
                    {
                        // BGN opens a new-order screen matched to the POS type: 0, 3, 4, 5 and 2
                        // each have their own form. Type 1, or any other value, matches no branch,
                        // so nothing opens and this selector stays open.
                        frmKotGenRest frm = new frmKotGenRest();
                        // The MDI parent is found by form Name in Application.OpenForms, and
                        // assigning it to MdiParent requires that form to be an MDI container;
                        // this selector closes only after the child is shown.
                        BillingForm mdi = (BillingForm)Application.OpenForms["BillingForm"];
                        frm.MdiParent = mdi;
                        frm.Show();
                        this.Close();
                    }
                    else if (global.objmain.Get_StrPosType() == 3) // Room Service
                    {
                        frmKotGenRoom frm = new frmKotGenRoom();
                        BillingForm mdi = (BillingForm)Application.OpenForms["BillingForm"];
                        frm.MdiParent = mdi;
                        frm.Show();
                        this.Close();
                    }
                    else if (global.objmain.Get_StrPosType() == 4) // Home Delievry
                    {
                        frmKotGenHD frm = new frmKotGenHD();
                        BillingForm mdi = (BillingForm)Application.OpenForms["BillingForm"];
                        frm.MdiParent = mdi;
                        frm.Show();
                        this.Close();
                    }
                    else if (global.objmain.Get_StrPosType() == 5) // Retail Sales
                    {
                        frmKotGenRetail frm = new frmKotGenRetail();
                        BillingForm mdi = (BillingForm)Application.OpenForms["BillingForm"];
                        frm.MdiParent = mdi;
                        frm.Show();
                        this.Close();
                    }
                    else if (global.objmain.Get_StrPosType() == 2) // Take Away
                    {
                        frmKotGenTA frm = new frmKotGenTA();
                        BillingForm mdi = (BillingForm)Application.OpenForms["BillingForm"];
                        frm.MdiParent = mdi;
                        frm.Show();
                        this.Close();
                    }


                }
                else if (global.objmain.Get_ReturnValue() == "OMN")
                {
                    // OMN opens the order modification screen inside BillingForm for the outlet
                    // just stored.
                    frmKotModify frm = new frmKotModify();
                    BillingForm mdi = (BillingForm)Application.OpenForms["BillingForm"];
                    frm.MdiParent = mdi;
                    frm.Show();
                    this.Close();
                }
                else if (global.objmain.Get_ReturnValue() == "OSN")
                {

                    frmTransferItemKOT objtrf = new frmTransferItemKOT();                   
                    // The transfer dialog receives the clicked outlet's ID directly, and this
                    // selector closes only after that modal dialog returns.
                    objtrf.strPOSCode = b.Tag.ToString();                 

                    objtrf.ShowDialog();
                    this.Close();
                }
                else if (global.objmain.Get_ReturnValue() == "TBT")
                {
                    frmShiftTable frm = new frmShiftTable();
                    BillingForm mdi = (BillingForm)Application.OpenForms["BillingForm"];
                    frm.MdiParent = mdi;
                    frm.Show();
                    this.Close();
                }
                else if (global.objmain.Get_ReturnValue() == "OCN")
                {
                    // OCN is the only branch that resets the return value, to an empty string,
                    // before opening its screen.
                    global.objmain.Set_ReturnValue("");
                    frmOrderCancellationTouch frm = new frmOrderCancellationTouch();
                    BillingForm mdi = (BillingForm)Application.OpenForms["BillingForm"];
                    frm.MdiParent = mdi;
                    frm.Show();
                    this.Close();
                }
                // Bill Generation
                else if (global.objmain.Get_ReturnValue() == "BN")
                {
                    frmBillGen frm = new frmBillGen();
                    BillingForm mdi = (BillingForm)Application.OpenForms["BillingForm"];
                    frm.MdiParent = mdi;
                    frm.Show();
                    this.Close();
                }
                else if (global.objmain.Get_ReturnValue() == "BMN")
                {
                    // BMN and BMA both open bill modification with the date picker disabled; BMN
                    // docks it inside BillingForm, while BMA closes this selector first and shows
                    // it modally.
                    frmbillmodification frm = new frmbillmodification();
                    frm.dateTimePicker1.Enabled = false;
                    BillingForm mdi = (BillingForm)Application.OpenForms["BillingForm"];
                    frm.MdiParent = mdi;
                    frm.Show();
                    this.Close();
                }
                else if (global.objmain.Get_ReturnValue() == "BMA")
                {
                    this.Close();
                    frmbillmodification frm = new frmbillmodification();
                    frm.dateTimePicker1.Enabled = false;
                    frm.ShowDialog();
                }
               

                else if (global.objmain.Get_ReturnValue() == "BSN")
                {
                    // BSN closes this selector first, and the handler then waits in ShowDialog
                    // until the bill transfer dialog closes.
                    this.Close();
                    frmTransferItemBill objtrf = new frmTransferItemBill();
                                        
                    objtrf.ShowDialog();
                }


                else if (global.objmain.Get_ReturnValue() == "SRN")
                {                  

                   
                }
                else if ((global.objmain.Get_ReturnValue() == "BL") || (global.objmain.Get_ReturnValue() == ""))
                {
                    // BL and an empty code reach BillingForm for every outlet type. Types 0, 1 and
                    // 3 set acttablestartup and hide the main window before closing this form;
                    // other types close this form before hiding it.
                    if (global.objmain.Get_StrPosType() == 0 || global.objmain.Get_StrPosType() == 1 || global.objmain.Get_StrPosType() == 3)
                    {

                        // The flag is set just before it is tested, so the first branch always
                        // runs. Both branches hide the main window and show BillingForm modally.
                        global.acttablestartup = true;
                        if (global.acttablestartup)
                        {
                            global.objmain.HideMain();
                            this.Close();
                            BillingForm ds = new BillingForm();
                            ds.ShowDialog();
                        }
                        else
                        {
                            global.objmain.HideMain();
                            this.Close();
                            BillingForm frm = new BillingForm();
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        this.Close();
                        global.objmain.HideMain();
                        BillingForm frm = new BillingForm();
                        frm.ShowDialog();
                    }

                }
            }
        }
        /// <summary>
        /// Paints two vertical gradients once and shares each bitmap across buttons: every button
        /// except CLOSE gets the same 150x70 image in the configured button colours, and CLOSE gets
        /// a red-to-dark-red image with white text. It walks this.Controls, so it must run after
        /// frmpos_Load has added the buttons.
        /// </summary>
        private void ColorButton()
        {
            // normal button color

            Bitmap Colorimg = new Bitmap(150, 70);
            using (Graphics Colorgraphics = Graphics.FromImage(Colorimg))
            {
                Rectangle rect = new Rectangle(0, 0, Colorimg.Width, Colorimg.Height);
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    Colorgraphics.FillRectangle(brush, rect);
                }
            }


            // Exit button color Red color

            Bitmap ColorimgRed = new Bitmap(285, 70);
            using (Graphics cGraphics = Graphics.FromImage(ColorimgRed))
            {
                Rectangle rect = new Rectangle(0, 0, ColorimgRed.Width, ColorimgRed.Height);
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Red, Color.DarkRed, LinearGradientMode.Vertical))
                {
                    cGraphics.FillRectangle(brush, rect);
                }
            }

            foreach (var b in this.Controls.OfType<Button>())
            {
                if (b.Text != "CLOSE")
                {
                    b.BackgroundImage = Colorimg;
                    b.ForeColor = global.objmain.Get_btnForecolor();
                }
                else
                {
                    b.BackgroundImage = ColorimgRed;
                    b.ForeColor = Color.White;
                }

            }

        }
        /// <summary>
        /// Draws a 3-pixel outset ControlDarkDark border on all four sides of the sending button.
        /// </summary>
        private void btngrp_paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Button b = (Button)sender;
            ControlPaint.DrawBorder(e.Graphics, b.ClientRectangle, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset);
        }
        private void frmpos_Load(object sender, System.EventArgs e)
        {
            // Called before any command below uses global.conn.
            global.ConnectionOpen();

            SqlCommand cmdpos = new SqlCommand();

            //Bill Genertion ,Bill Cancelletion,Bill Modification & Transfer Screen the all POS are show 
            // so that Restaurant,Room Service,Table,HomeDelivery,Take Away,Retail,Table Reservation
            // Bill

            if (global.objmain.Get_PosConfig())
            {
                // The codes OMN, OCN, BN and TBT list only outlets whose pos_typ is 0, 1 or 3;
                // other codes list every active outlet allowed by the configuration filter.
                if ((global.objmain.Get_ReturnValue() == "OMN") || (global.objmain.Get_ReturnValue() == "OCN") || (global.objmain.Get_ReturnValue() == "BN")
                    || (global.objmain.Get_ReturnValue() == "TBT"))
                    cmdpos.CommandText = "Select * from POS_POS_MST where pos_typ in('0','1','3') and status='A' and ID in (select POSID from POS_POS_Config where System_Name=@sysname and status=1) order by ID ";
                else

                   cmdpos.CommandText = "Select * from POS_POS_MST where status='A' and ID in (select POSID from POS_POS_Config where System_Name=@sysname and status=1)  order by ID";

                // The machine-name parameter is added only in the configuration branch, where both
                // query texts use @sysname.
                cmdpos.Parameters.AddWithValue("@sysname", global.objmain.Get_MachineName());
       
            }
            else
            {
                if ((global.objmain.Get_ReturnValue() == "OMN") || (global.objmain.Get_ReturnValue() == "OCN") || (global.objmain.Get_ReturnValue() == "BN")
                     || (global.objmain.Get_ReturnValue() == "TBT"))
                    cmdpos.CommandText = "Select * from POS_POS_MST where pos_typ in('0','1','3') and status='A'  order by ID";
                else
                    cmdpos.CommandText = "Select * from POS_POS_MST where status='A'  order by ID";
               
            }

            cmdpos.Connection = global.conn;
            SqlDataReader rs = cmdpos.ExecuteReader();
            // i counts buttons placed in a single row, each at left 7 + i*150 and top 5; for
            // example, three outlets sit at 7, 157 and 307.
            int i = 0;
            while (rs.Read())
            {

                Button b = new Button();
                b.Height = 60;
                b.Width = 150;
                b.Top = 5;
                b.Left = 7 + (i * 150);
                b.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                b.Text = rs["POS_DESC"].ToString();
                b.Tag = rs["ID"].ToString();
                this.Controls.Add(b);
                b.Click += new System.EventHandler(this.btngrp_Click);
                b.Enter += new System.EventHandler(this.btngrp_Enter);
                b.Leave += new System.EventHandler(this.btngrp_Leave);
                i++;
            }
            rs.Dispose();
            cmdpos.Dispose();

            // Close Button
           i++;
            // After the loop i equals the outlet count n, and the extra increment makes it n + 1,
            // so CLOSE lands at left n*150 + 7, right after the last outlet (457 for three
            // outlets, 7 for none).
            Button bt = new Button();
            bt.Height = 60;
            bt.Left = 7;
            bt.Width = 150;
            bt.Left = (i - 1) * 150 + 7;
            bt.Top = 5;
            bt.Text = "CLOSE";
            bt.Tag = "CLOSE";
            bt.Font = new Font("Tahoma", 10, FontStyle.Bold);
                       
            this.Controls.Add(bt);

            // One more button incremment for close button
            i++;

            bt.Click += new System.EventHandler(this.btngrp_Click);
            // i is now n + 2, so the width covers n + 1 buttons plus a 15-pixel margin; three
            // outlets give 615, and no outlets give 165 for CLOSE alone.
            this.Width = ((i - 1) * 150) + ((i - 1) * 0) + 15;
            // Centres the form horizontally within Get_Mdi_width and places it 80 pixels from the
            // top; the height stays at the designer's 67, which fits the 60-pixel buttons placed
            // at top 5.
            this.Left = ((Convert.ToInt32(global.objmain.Get_Mdi_width()) - (Convert.ToInt32(this.Width))) / 2);
            this.Top = 80;
            ColorButton();
        }

        /// <summary>
        /// Fills the form with a 90-degree gradient between the two configured form back colours.
        /// The empty catch swallows any failure while building or using the brush, so the 10-pixel
        /// outset border is still drawn.
        /// </summary>
        private void frmpos_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch { }
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);
        }
        /// <summary>
        /// Releases the designer container, if any, before the base form frees its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code






        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.ClientSize = new System.Drawing.Size(250, 67);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmposmdi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Select Option";
            this.Load += new System.EventHandler(this.frmpos_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmpos_Paint);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
