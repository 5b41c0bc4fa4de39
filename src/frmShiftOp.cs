/*
 * Shows the business date and either the shift to open next or the open shift to close, then
 * records that choice as one POS_SHIFT_OP row and passes the new current shift to the main form.
 * Load decides the mode and the shift name, and the OK click reads both back from ShiftOp and
 * lblShift, so the click relies on Load having run first. Every query is keyed by the business
 * date, written as yyyy/MM/dd.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Opens the next shift of the business date (ShiftOp "O", or when none is open), up to
    /// POS_Config.No_Shift, or closes the open one: POS_SHIFT_OP rows DT, S_Name SHIFT1.., Flag 'O'
    /// then 'C', as prcCheckShift reads them.
    /// </summary>
    public partial class frmShiftOp : Form
    {
        /// <summary>
        /// A caller sets "O" before showing the form to force opening; Load also sets it when no
        /// shift is open, and any other value means close.
        /// </summary>
        public string ShiftOp = "";

        public frmShiftOp()
        {
            InitializeComponent();
        }

        object Scalar(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, global.conn);
            cmd.Parameters.AddWithValue("@dt", global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"));
            return cmd.ExecuteScalar();
        }

        private void frmShiftOp_Load(object sender, EventArgs e)
        {
            BillTrn.Look(this);
            lblDate.Text = global.objmain.Get_SYSDATE().ToString("dd/MMM/yyyy");
            // The open shift is one with an 'O' row and no 'C' row for the date; with none,
            // Convert.ToString of the null result leaves the label empty.
            lblShift.Text = Convert.ToString(Scalar("select S_Name from POS_SHIFT_OP where DT=@dt and Flag='O' and S_Name not in (select S_Name from POS_SHIFT_OP where DT=@dt and Flag='C')"));
            if (ShiftOp == "O" || lblShift.Text == "")
            {
                ShiftOp = "O";
                // Counts every shift opened today, closed or not: with SHIFT1 and SHIFT2 opened
                // this gives 3, so SHIFT3 is offered only if the limit is at least 3.
                int shift = Convert.ToInt32(Scalar("select count(*) from POS_SHIFT_OP where DT=@dt and Flag='O'")) + 1;
                btnok.Enabled = shift <= global.objmain.Get_intNoFShift();
                lblShift.Text = btnok.Enabled ? "SHIFT" + shift : "All Shifts Closed";
                btnok.Text = "Open Shift";
            }
            else
                btnok.Text = "Close Shift";
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand("insert into POS_SHIFT_OP(DT,S_Name,Flag) values(@dt,@shift,@flag)", global.conn);
            cmd.Parameters.AddWithValue("@dt", global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd"));
            cmd.Parameters.AddWithValue("@shift", lblShift.Text);
            cmd.Parameters.AddWithValue("@flag", ShiftOp == "O" ? "O" : "C");
            cmd.ExecuteNonQuery();
            // Opening makes the label's name the current shift; closing clears it.
            global.objmain.Set_Shift(ShiftOp == "O" ? lblShift.Text : "");
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
