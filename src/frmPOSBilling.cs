/*
 * Shows every active POS outlet as a grid of buttons, five per row, followed by LogOff and CLOSE
 * buttons, and stores the chosen outlet in global.objmain before closing. When POS configuration
 * is on, only the outlets assigned to this machine name are shown. frmpos_Load builds the buttons
 * from POS_POS_MST, sizes and centres the form, then calls ColorButton, which styles only the
 * buttons already in Controls, so that order is needed. btngrp_Click dispatches on button text:
 * CLOSE ends the application, LogOff runs a new user check and reloads the user type, and an
 * outlet button first reconciles the software date with the system clock, then records the
 * outlet's code, name and type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;



namespace Restaurant
{
    public class frmposBilling : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays null because InitializeComponent creates no components; Dispose checks for that
        /// before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frmposBilling()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Marks the focused button with a 3-pixel red border; the border shows only because
        /// FlatStyle is switched to Flat, since FlatAppearance applies to flat buttons.
        /// </summary>
        private void btngrp_Enter(object sender, System.EventArgs e)
        {
            Button b = (Button)sender;
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 3;
            b.FlatAppearance.BorderColor = Color.Red;
        }
        /// <summary>
        /// Restores the standard look when focus leaves; with FlatStyle.Standard the black
        /// FlatAppearance border set here is not drawn until the button becomes flat again on the
        /// next Enter.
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
          
            // Dispatch goes by the button's Text, tested in this order, so any button whose text
            // is exactly "CLOSE" or "LogOff" takes those branches rather than the outlet branch.
            Button b = sender as Button;

            if (b.Text == "CLOSE")
            {

                // Ends the whole application, not just this selector form.
                Application.Exit();
            }
            else if (b.Text == "LogOff")
            {

              


                global.objmain.Set_TrnType("Close");
                global.objmain.Set_FrmPos(new frmpos());

                // An empty user ID from the permission check ends the handler here, leaving this
                // form open and objmain's user ID and type as they were, although g_strCurrentUID
                // is now empty.
                global.g_strCurrentUID = global.CheckUserPermission("S", "OG", "AD");

                if (global.g_strCurrentUID == "")
                { return; }


                SqlCommand cmdpos = new SqlCommand();
                cmdpos.CommandText = "select * from POS_EMP_MST where USERID=@uid and status='A'";
                cmdpos.Parameters.AddWithValue("@uid", global.g_strCurrentUID);
                cmdpos.Connection = global.conn;
                // Only an active employee row (status 'A') updates objmain's user ID and type; if
                // none matches they keep their earlier values, but the form still closes.
                SqlDataReader rs = cmdpos.ExecuteReader();
                if (rs.Read())
                {
                    global.objmain.SetUID(global.g_strCurrentUID);
                    // usertyp goes through ToString before Convert.ToInt32, so a DBNull value
                    // becomes an empty string and raises a FormatException.
                    global.objmain.SetUserTyp(Convert.ToInt32(rs["usertyp"].ToString()));


                }
                rs.Dispose();
                cmdpos.Dispose();

                this.Close();


            }
            else {

                #region Checking date same or Not
                // Comparing "yyyy/MM/dd" strings checks the calendar date only, so time of day is
                // ignored; for example, a software date of the 3rd at 09:00 against a clock on the
                // 4th counts as different.
                if (DateTime.Now.ToString("yyyy/MM/dd") != global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"))
                {
                    // When BolDayendPopup is set the prompt is skipped, but the software date is
                    // still reloaded below.
                    if (!global.BolDayendPopup)
                    {
                        frmDialogResultYesNo frmdig = new frmDialogResultYesNo();
                        frmdig.lblcaption.Text = "Date Not Same";
                        frmdig.lblmsg.Text = "Software Date and System Date Not Same, Do You Want to Change the Date";
                        frmdig.ShowDialog();
                        frmdig.Dispose();
                        // The answer is read from the global flag bolmsgyesno, not from the
                        // dialog's own result.
                        if (global.bolmsgyesno)
                        {
                            frmchangedate fr = new frmchangedate();
                            fr.ShowDialog();
                            fr.Dispose();
                        }
                    }
                    // The software date is reloaded from POS_Config whether or not the user
                    // changed it; with several rows the last row's SYS_DATE wins, and with no rows
                    // it stays as it was.
                    DataSet ds = global.GetDataset("Select * from POS_Config", "tbl");
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        global.objmain.Set_SYSDATE(Convert.ToDateTime(row["SYS_DATE"]));
                    }

                }

                #endregion


                // Tag holds the outlet ID and Text its description, both set by frmpos_Load.
                global.objmain.Set_strPosCode(b.Tag.ToString());
                global.objmain.Set_strPosName(b.Text);

                SqlCommand cmdpos = new SqlCommand();
                cmdpos.CommandText = "select POS_TYP from POS_POS_MST where ID=@id ";
                cmdpos.Parameters.AddWithValue("@id", global.objmain.Get_strPosCode());
                cmdpos.Connection = global.conn;
                // If no POS_POS_MST row matches the ID, the POS type keeps its previous value.
                SqlDataReader rs = cmdpos.ExecuteReader();
                if (rs.Read())
                {
                    global.objmain.Set_StrPosType(Convert.ToInt32(rs["POS_TYP"]));

                }
                rs.Dispose();
                cmdpos.Dispose();

                this.Close();
            }
        }
        /// <summary>
        /// Paints two vertical gradients once and shares each bitmap across buttons. Every button
        /// except CLOSE gets the same 150x70 image in the configured button colours and fore
        /// colour, which also replaces the LogOff button's black text. CLOSE gets a 285x70
        /// red-to-dark-red image with white text. It walks this.Controls, so it must run after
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
                    b.ForeColor = global.objmain.Get_buttonforecolor();
                }
                else
                {
                    b.BackgroundImage = ColorimgRed;
                    b.ForeColor = Color.White;
                }

            }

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
                // With POS configuration on, only active outlets listed for this machine's name in
                // POS_POS_Config with status 1 appear; both queries order by ID, so button order
                // follows outlet IDs.
                cmdpos.CommandText = "Select * from POS_POS_MST where status='A' and ID in (select POSID from POS_POS_Config where System_Name=@sysname and status=1)  order by ID";
                cmdpos.Parameters.AddWithValue("@sysname", global.objmain.Get_MachineName());

            }
            else
            {

                cmdpos.CommandText = "Select * from POS_POS_MST where status='A'  order by ID";

            }

            cmdpos.Connection = global.conn;
            SqlDataReader rs = cmdpos.ExecuteReader();
            // k is the column (0 to 4) and j the row; each button is placed at left 7 + k*150 and
            // top 5 + j*60, so the sixth outlet wraps to k=0, j=1, at left 7 and top 65.
            int k = 0, j=0,maxi=0;
            while (rs.Read())
            {

                Button b = new Button();
                b.Height = 60;
                b.Width = 150;
                b.Top = (j * 60) + 5;
                b.Left = 7 + (k * 150);
                b.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                b.Text = rs["POS_DESC"].ToString();
                b.Tag = rs["ID"].ToString();
                this.Controls.Add(b);
                b.Click += new System.EventHandler(this.btngrp_Click);
                b.Enter += new System.EventHandler(this.btngrp_Enter);
                b.Leave += new System.EventHandler(this.btngrp_Leave);
                k++;
                if (k > maxi) maxi = k;
                // After the fifth button in a row, k returns to 0 and the next button starts a new
                // row.
                if (k == 5)
                {
                    k = 0;
                    j++;
                }
            }
            rs.Dispose();
            cmdpos.Dispose();

            //LogOff
            Button btnlogoff = new Button();
            btnlogoff.Height = 60;
            btnlogoff.Width = 150;
                        
            // LogOff takes the next free cell after the last outlet; for example, with 7 outlets
            // the loop ends at k=2, j=1, so LogOff sits at left 307, top 65.
            if (k == 0)
                btnlogoff.Left = ((k ) * 150) + 7;
            else
                btnlogoff.Left = (k * 150) + 7;

            btnlogoff.Top = j * 60 + 5;
            btnlogoff.BackColor = Color.Silver;
            btnlogoff.ForeColor = Color.Black;
            btnlogoff.BackColor = Color.SkyBlue;
            btnlogoff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnlogoff.FlatAppearance.BorderColor = System.Drawing.Color.Brown;
            btnlogoff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gold;
            btnlogoff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            btnlogoff.Text = "LogOff";
            btnlogoff.Tag = "LogOff";
            btnlogoff.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            btnlogoff.Click += new EventHandler(this.btngrp_Click);

           
            this.Controls.Add(btnlogoff);
            // Close Button

            k++;
            if (k > maxi) maxi = k;
            // The same wrap rule applies, so with exactly 4 outlets LogOff fills column 4 and
            // CLOSE moves to the start of a second row.
            if (k == 5)
            {
                k = 0;
                j++;
                
            }
            Button bt = new Button();
            bt.Height = 60;
            bt.Width = 150;
            // CLOSE goes in the cell after LogOff; with 7 outlets it sits at k=3, left 457.
            if (k == 0)
                bt.Left = ((k) * 150) + 7;
            else
                 bt.Left = (k * 150) + 7;
            
            bt.Top = j * 60 + 5;
            bt.Text = "CLOSE";
            bt.Tag = "CLOSE";
            bt.Font = new Font("Segoe UI", 9, FontStyle.Bold);

            this.Controls.Add(bt);

            // One more button incremment for close button
            k++;

            bt.Click += new System.EventHandler(this.btngrp_Click);
            // Once a second row exists the form is five cells wide (765); otherwise it is as wide
            // as the cells used, so no outlets give k=2 and a width of 315. Height adds 60 per row
            // plus 15, so 7 outlets give two rows and 135.
            if (j > 0)
                this.Width = 5 * 150 + 15;
            else
                this.Width = (k * 150)  + 15;
            this.Height = ((j + 1) * 60) + 15;
            // Centres the form horizontally within the width reported by Get_Mdi_width and pins it
            // 2 pixels from the top.
            this.Left = ((Convert.ToInt32(global.objmain.Get_Mdi_width()) - (Convert.ToInt32(this.Width))) / 2);
            this.Top = 2;
            ColorButton();
        }

        /// <summary>
        /// Draws a 4-pixel outset ControlDarkDark border on all four sides of the sending button.
        /// </summary>
        private void btngrp_paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Button b = (Button)sender;
            ControlPaint.DrawBorder(e.Graphics, b.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// Fills the form with a 90-degree gradient from the configured back colour to the
        /// configured fore colour. The empty catch swallows any failure while building or using the
        /// brush, so the 10-pixel outset border below is still drawn.
        /// </summary>
        private void frmpos_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, global.objmain.Get_bakcolor(), global.objmain.Get_forcolor(), 90))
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
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.ClientSize = new System.Drawing.Size(264, 67);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmposBilling";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Select Option";
            this.Load += new System.EventHandler(this.frmpos_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmpos_Paint);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
