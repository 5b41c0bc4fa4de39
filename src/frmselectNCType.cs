/*
 * Makes one button per POS_Online_Mst description with Flag 'CM', in alphabetical order, in a
 * scrolling flow panel. Clicking a button passes its caption to Set_ReturnValue and closes; Close
 * passes "" instead.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>Lists the NC types (POS_Online_Mst Flag 'CM'); the chosen one comes back as the return value, "" when closed.</summary>
    public partial class frmselectNCType : Form
    {
        public frmselectNCType()
        {
            InitializeComponent();
        }

        private void frmselectNCType_Load(object sender, EventArgs e)
        {
            foreach (DataRow dr in global.GetDataset("select Description from POS_Online_Mst where Flag='CM' order by Description", "tbl").Tables[0].Rows)
            {
                // The caption is the value handed back, so two rows with the same description give
                // two buttons with the same result.
                Button btn = new Button { Text = dr["Description"].ToString(), Size = new Size(130, 60), Font = new Font("Arial", 9F, FontStyle.Bold) };
                btn.Click += new EventHandler(btnType_Click);
                pnlType.Controls.Add(btn);
            }
            BillTrn.Look(this);
        }

        private void btnType_Click(object sender, EventArgs e)
        {
            global.objmain.Set_ReturnValue(((Button)sender).Text);
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            global.objmain.Set_ReturnValue("");
            Close();
        }
    }
}
