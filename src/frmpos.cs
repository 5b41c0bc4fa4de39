/*
 * Shows a borderless popup that lists active point-of-sale outlets as buttons and opens the screen
 * that matches the return value stored on global.objmain. On load it reads outlets from
 * POS_POS_MST, lays them out five to a row, adds a CLOSE button, sizes and centres the window,
 * colours the buttons and compares the software date with the system date. Clicking an outlet
 * stores its code, name and type on global.objmain, then opens the matching form. Every query runs
 * on global.conn, which the load handler opens before any button exists.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;

namespace Restaurant
{
	public partial class frmpos : Form
	{

		public frmpos()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Marks the focused outlet button with a thick red flat border. The Leave handler below
		/// puts back the standard style with a black border. Only outlet buttons are hooked to
		/// these two handlers, so the CLOSE button never changes style on focus.
		/// </summary>
		private void btngrp_Enter(object sender, EventArgs e)
		{
			Button bc = ((Button)sender);
			bc.FlatStyle = FlatStyle.Flat;
			bc.FlatAppearance.BorderSize = 3;
			bc.FlatAppearance.BorderColor = Color.Red;
		}

		private void btngrp_Leave(object sender, EventArgs e)
		{
			Button bc = ((Button)sender);
			bc.FlatStyle = FlatStyle.Standard;
			bc.FlatAppearance.BorderSize = 3;
			bc.FlatAppearance.BorderColor = Color.Black;
		}

		/// <summary>
		/// Draws a 3-pixel dark outset border around the button's client area.
		/// </summary>
		private void btngrp_paint(object sender, PaintEventArgs e)
		{
			Button btnopt = ((Button)sender);
			ControlPaint.DrawBorder(e.Graphics, btnopt.ClientRectangle, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset,
			SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset,
			SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset);
		}

		/// <summary>
		/// Picks the action by the button's text. CLOSE and LogOff are handled first, and any other
		/// button counts as an outlet whose Tag holds its ID.
		/// </summary>
		private void btngrp_Click(object sender, EventArgs e)
		{
			SqlCommand mycmd1 = new SqlCommand();
            Button btnopt = sender as Button;
            if (btnopt.Text == "CLOSE")
			{
				Close();
			}
            else if (btnopt.Text == "LogOff")
            {
                // Closes this popup, resets the main transaction type and registers a new frmpos
                // on main, then asks for a user ID. An empty ID stops here before any user lookup.
                Close();
                global.objmain.Set_TrnType("Close");
                global.objmain.Set_FrmPos(new frmpos());
                global.g_strCurrentUID = global.CheckUserPermission("S", "OG", "AD");
                if (global.g_strCurrentUID == "")
                {
                    return;
                }

				// Looks up an active employee with that ID and copies the user ID and user type to
				// main. If no row matches, main keeps its earlier user settings.
				var mycmd = new SqlCommand();
                mycmd.CommandText = "select * from POS_EMP_MST where USERID=@userid and status='A'";
                mycmd.Parameters.AddWithValue("@userid", global.g_strCurrentUID);
				mycmd.Connection = global.conn;
				var dr1 = mycmd.ExecuteReader();
				if (dr1.Read())
				{
					global.objmain.SetUID(global.g_strCurrentUID);
					global.objmain.SetUserTyp(System.Convert.ToInt32(dr1["usertyp"].ToString()));
				}
                dr1.Dispose();
				mycmd.Dispose();
                this.Hide();
            }
            else
			{
				// The Tag was filled with the outlet ID in frmpos_Load.
				global.objmain.Set_strPosCode(btnopt.Tag.ToString());
                global.objmain.Set_strPosName(btnopt.Text);
				// Reads the outlet type. If no row matches, main keeps the type it had before.
				mycmd1.CommandText = "select POS_TYP from POS_POS_MST where ID=@poscode ";
				mycmd1.Parameters.AddWithValue("@poscode", global.objmain.Get_strPosCode());
				mycmd1.Connection = global.conn;
				var dr = mycmd1.ExecuteReader();
				if (dr.Read())
				{
					global.objmain.Set_StrPosType(System.Convert.ToInt32(dr["POS_TYP"]));
				}
                dr.Dispose();
				mycmd1.Dispose();
				//''''''Restaurant & Bar
				if (global.objmain.Get_ReturnValue() == "BGN")
				{
					// Only an outlet of type 0 opens KOT generation in this mode. For any other
					// type nothing happens and the popup stays open.
					if (global.objmain.Get_StrPosType() == 0)
					{
						frmKotGenRest bn = new frmKotGenRest();
						bn.MdiParent = global.objmain.Get_BillingForm();
						bn.Show();
                        Close();
                    }
				}
				//''''''KOT Modification
				else if ((global.objmain.Get_ReturnValue() == "OMN"))
				{

				}
				//''''''Kot Transfer
				else if (global.objmain.Get_ReturnValue() == "OSN")
				{
                    // This popup is hidden rather than closed, and the transfer form gets the
                    // outlet code directly from the Tag.
                    this.Hide();
					frmTransferItemKOT ST = new frmTransferItemKOT();
					ST.strPOSCode = btnopt.Tag.ToString();
					ST.MdiParent = global.objmain.Get_Mdipos();
					ST.Show();
				}
				//''''''Table Shift
				else if (global.objmain.Get_ReturnValue() == "TBT")
				{
                    this.Hide();
                    frmShiftTable bn = new frmShiftTable();
					bn.MdiParent = global.objmain.Get_Mdipos();
					bn.Show();
				}
				else if (global.objmain.Get_ReturnValue() == "OCN")
				{

				}
				//''''''Bill Generation
				else if (global.objmain.Get_ReturnValue() == "BN")
				{
					frmBillGen bn = new frmBillGen();
					bn.MdiParent = global.objmain.Get_BillingForm();
					bn.Show();
					Close();
				}
				//''''''Bill Modification
				else if (global.objmain.Get_ReturnValue() == "BMN")
				{
                    this.Hide();
                    frmbillmodification ubn = new frmbillmodification();
					// Modification here runs inside the POS MDI parent with date selection
					// switched off.
					ubn.dateTimePicker1.Enabled = false;
					ubn.MdiParent = global.objmain.Get_Mdipos();
					ubn.Show();
				}
				//''''''Bill Modification Authorization
				else if (global.objmain.Get_ReturnValue() == "BMA")
				{
					// The authorization mode closes the popup, turns date selection on and shows
					// the form with no MDI parent.
					Close();
					frmbillmodification ubn = new frmbillmodification();
					ubn.dateTimePicker1.Enabled = true;
					ubn.Show();
				}
				//''''''Bill Transfer
				else if (global.objmain.Get_ReturnValue() == "BSN")
				{
					this.Hide();
                    frmTransferItemBill bn = new frmTransferItemBill();
					bn.MdiParent = global.objmain.Get_Mdipos();
					bn.Show();
				}
				//''''''Bill Settlement
				else if (global.objmain.Get_ReturnValue() == "SRN")
				{

				}
				else if ((global.objmain.Get_ReturnValue() == "BL" || global.objmain.Get_ReturnValue() == ""))
				{
					// True for outlet types 0, 1, 3 and 5. For example, type 3 gives !(true & true
					// & false) = true, while type 2 gives !(true & true & true) = false and 2 !=
					// 5, so it takes the else branch.
					if (!(global.objmain.Get_StrPosType() != 0 & global.objmain.Get_StrPosType() != 1 & global.objmain.Get_StrPosType() != 3) || global.objmain.Get_StrPosType() == 5)
					{
						// Reuses the command for the config query. Clear removes the @poscode
						// parameter, which this query does not use.
						mycmd1.CommandText = "select Table_Startup from POS_Config";
						mycmd1.Parameters.Clear();
						mycmd1.Connection = global.conn;
						dr = mycmd1.ExecuteReader();
						if (dr.Read())
						{
							// An empty Table_Startup value leaves global.acttablestartup as it
							// was.
							if ((dr["Table_Startup"].ToString() != ""))
								global.acttablestartup = System.Convert.ToBoolean(dr["Table_Startup"]);
						}
                        dr.Dispose();
						mycmd1.Dispose();
						// Both branches close the popup and show BillingForm modally. Only the
						// table-startup branch hides the main window first.
						if (global.acttablestartup == true)
						{
							global.objmain.HideMain();
                            Close();
							BillingForm bop1 = new BillingForm();
							bop1.ShowDialog();
						}
						else
						{
                            Close();
                            BillingForm bop2 = new BillingForm();
							bop2.ShowDialog();
						}
                    }
					else
					{
                        // Other outlet types always hide the main window before billing.
                        Close();
                        global.objmain.HideMain();
						BillingForm bop3 = new BillingForm();
						bop3.ShowDialog();
					}
				}

			}
		}

		/// <summary>
		/// Paints two vertical gradient bitmaps. The 150x70 one uses main's button colours and the
		/// 285x70 one runs from red to dark red. All outlet buttons share the first bitmap
		/// instance, and the CLOSE button gets the red one with white text.
		/// </summary>
		private void ColorButton()
		{
			//''''''To make a gradient effect on the buttons
			Bitmap bitmap64 = new Bitmap(150, 70);
			Bitmap bitmap;
            using (Graphics g2 = Graphics.FromImage(bitmap64))
            {
                Rectangle rect64 = new Rectangle(0, 0, bitmap64.Width, bitmap64.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush lgb2 = new System.Drawing.Drawing2D.LinearGradientBrush(rect64, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g2.FillRectangle(lgb2, rect64);
                }
            }

            bitmap = new Bitmap(285, 70);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.Red, Color.DarkRed, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(lgb, rect);
                }
            }

            foreach (Control c in this.Controls.OfType<Button>())
			{
				if ((c.Text != "CLOSE"))
				{
					c.BackgroundImage = bitmap64;
                    c.ForeColor = global.objmain.Get_btnForecolor();
				}
				else
				{
                    c.BackgroundImage = bitmap;
					c.ForeColor = Color.White;
				}
			}
		}

		/// <summary>
		/// Builds the outlet button grid, then checks the software date. ColorButton runs only
		/// after every button has been added, because it loops over Controls.
		/// </summary>
		private void frmpos_Load(object sender, EventArgs e)
		{
			SqlCommand mycmd1 = new SqlCommand();
			global.ConnectionOpen();
			if ((global.objmain.Get_PosConfig() == true))
			{
				// True when the return value is OMN, OCN, BN or TBT, and then only outlets of type
				// 0, 1 and 3 are listed. For BN, !(true & true & false) gives true.
				if (!(!(global.objmain.Get_ReturnValue() == "OMN") & !(global.objmain.Get_ReturnValue() == "OCN") & !(global.objmain.Get_ReturnValue() == "BN")) | global.objmain.Get_ReturnValue() == "TBT")
					mycmd1.CommandText = "Select * from POS_POS_MST where pos_typ in('0','1','3') and status='A' and ID in (select POSID from POS_POS_Config where System_Name=@machinename and status=1) order by ID ";
				else
					mycmd1.CommandText = "Select * from POS_POS_MST where status='A' and ID in (select POSID from POS_POS_Config where System_Name=@machinename and status=1)  order by ID";
				// When POS config is on, only outlets linked to this machine name with status 1
				// are listed.
				mycmd1.Parameters.AddWithValue("@machinename", global.objmain.Get_MachineName());
			}
			else
			{
				if (!(!(global.objmain.Get_ReturnValue() == "OMN") & !(global.objmain.Get_ReturnValue() == "OCN") & !(global.objmain.Get_ReturnValue() == "BN")) | global.objmain.Get_ReturnValue() == "TBT")
					mycmd1.CommandText = "Select * from POS_POS_MST where pos_typ in('0','1','3') and status='A'  order by ID";
				else
					mycmd1.CommandText = "Select * from POS_POS_MST where status='A'  order by ID";
			}

			mycmd1.Connection = global.conn;
			var dr = mycmd1.ExecuteReader();
			int I = 0;
			int j = 0;
			int maxi = 0;
			Button b1;
			while (dr.Read())
			{
				b1 = new Button();
				b1.Height = 60;
				b1.Width = 150;
				// The grid uses 150x60 cells with a 7-pixel left margin and a 5-pixel top margin.
				b1.Top = (j * 60) + 5;
				b1.Left = (I * 150) + 7;
				b1.Font = new System.Drawing.Font("Segoe UI", 9, FontStyle.Bold);
				b1.Text = dr["POS_DESC"].ToString();
				b1.Tag = dr["ID"].ToString();
				this.Controls.Add(b1);
				b1.Click += btngrp_Click;
                b1.Enter +=btngrp_Enter;
				b1.Leave += btngrp_Leave;
                I += 1;
				if (I > maxi) maxi = I;
				// After the fifth button the layout moves to the next row and starts again at
				// column 0.
				if (I == 5)
				{
					j += 1;
					I = 0;
				}
			}
            dr.Dispose();
			mycmd1.Dispose();
			// CLOSE takes the slot after the last outlet. With 7 outlets the loop ends with j=1
			// and I=2, so CLOSE goes to column 3 of row 1.
			I += 1;
			if (I > maxi) maxi = I;
			if (I > 5)
			{
				j += 1;
				I = 1;
			}
			Button b;
			b = new Button();
            b.Height = 60;
            b.Left = 7;
            b.Width = 150;
            b.Left = (I - 1) * 150 + 7;
            b.Top = j * 60 + 5;
            b.Text = "CLOSE";
            b.Tag = "CLOSE";
            b.Font = new System.Drawing.Font("Tahoma", 10, FontStyle.Bold);
            this.Controls.Add(b);
			// CLOSE gets a 4-pixel outset border from btngrp_Paint and no Enter or Leave styling.
			b.Paint += btngrp_Paint;
			b.Click += btngrp_Click;

			if (I > maxi) maxi = I;
			// With 7 outlets maxi is 5, so the width is 765 and the height is (1+1)*60+5 = 125.
			// The window is centred across the MDI width and placed at a fixed top of 80.
			this.Width = maxi * 150 + 15;
			this.Left = (Convert.ToInt32(global.objmain.Get_Mdi_width()) - Convert.ToInt32(this.Width)) / 2;
			this.Height = (j + 1) * 60 + 5;
			this.Top = 80;

			ColorButton();
			//''''''Check system date with the software date
			if (global.objmain.Get_ReturnValue() != "BMA")
			{
				// Formatting both dates as yyyy/MM/dd compares the calendar day only and ignores
				// the time.
				if ((DateTime.Now.ToString("yyyy/MM/dd") != global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd")))
				{
					frmDialogResultYesNo dresultdiself = new frmDialogResultYesNo();
					dresultdiself.lblcaption.Text = "Date Not Same";
					dresultdiself.lblmsg.Text = "Software Date and System Date Not Same, Do You Want to Change the Date";
					dresultdiself.ShowDialog();
					dresultdiself.Dispose();
					// The dialog's answer is read from global.bolmsgyesno. When it is true, the
					// change-date form is shown modally.
					if (global.bolmsgyesno)
					{
						frmchangedate du = new frmchangedate();
						du.ShowDialog();
						du.Dispose();
					}
					// SYS_DATE is reloaded from POS_Config whatever the answer was. If there are
					// several rows, the last one wins.
					var ds = global.GetDataset("Select * from POS_Config", "tbl");
                    foreach (DataRow dr1 in ds.Tables[0].Rows)
                    {
                        global.objmain.Set_SYSDATE(Convert.ToDateTime(dr1["SYS_DATE"]));
                    }
                }
            }

        }

		private void btngrp_Paint(object sender, PaintEventArgs e)
		{
			Button btnopt = ((Button)sender);
			ControlPaint.DrawBorder(e.Graphics, btnopt.ClientRectangle, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset,
				SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset,
				SystemColors.ControlDarkDark, 4, ButtonBorderStyle.Outset);
		}

		private void frmpos_Paint(object sender, PaintEventArgs e)
		{

			try
			{
				// Fills the background with a vertical gradient in main's form colours. Any
				// exception here, such as a zero-size client rectangle, is swallowed so that the
				// border is still drawn.
				using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
					this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90f, false))
				{
					e.Graphics.FillRectangle(brush, this.ClientRectangle);
				}
			}
			catch
			{
			}
			ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
				SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset,
				SystemColors.ControlDarkDark, 10, ButtonBorderStyle.Outset);

		}
    }
}
