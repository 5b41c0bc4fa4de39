/*
 * Lays out a keypad at load, a number pad when global.objmain.Get_Numkey() is "N" and a four-row
 * keyboard otherwise, and adds the caption of each key pressed to the end of txtValue. OK passes
 * the text to global.objmain.Set_ReturnValue and closes; Cancel passes "" instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// On-screen keyboard. Numkey "N" gives a number pad, any other a full keyboard; the typed text
    /// comes back as the return value, "" when cancelled.
    /// </summary>
    public partial class frmkeyboard : Form
    {
        public frmkeyboard()
        {
            InitializeComponent();
        }

        private void frmkeyboard_Load(object sender, EventArgs e)
        {
            // Each string is one row and each character one key, so the number pad has 11 keys and
            // the keyboard 40.
            string[] rows = global.objmain.Get_Numkey() == "N" ? new[] { "789", "456", "123", "0." } : new[] { "1234567890", "QWERTYUIOP", "ASDFGHJKL-", "ZXCVBNM,./" };
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Keys are 60x55 on a 62x57 pitch starting at (10, 60); for example "P", in
                    // row 1 and column 9, lands at (568, 117).
                    Button btn = new Button { Text = rows[r][c].ToString(), Location = new Point(10 + c * 62, 60 + r * 57), Size = new Size(60, 55), Font = new Font("Arial", 12F, FontStyle.Bold) };
                    btn.Click += new EventHandler(btnKey_Click);
                    Controls.Add(btn);
                }
            BillTrn.Look(this);
        }

        private void btnKey_Click(object sender, EventArgs e)
        {
            txtValue.Text += sender == btnSpace ? " " : ((Button)sender).Text;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The check keeps Substring from getting a length of -1 when the text is empty.
            if (txtValue.Text != "") txtValue.Text = txtValue.Text.Substring(0, txtValue.Text.Length - 1);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtValue.Text = "";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            global.objmain.Set_ReturnValue(txtValue.Text);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel returns the same "" as OK on an empty box, so a caller cannot tell the two
            // apart.
            global.objmain.Set_ReturnValue("");
            Close();
        }
    }
}
