namespace Restaurant.Reports
{
    /// <summary>Room Service Sale: the range's paying bills (neither cancelled nor NC) of the room service outlets (POS_TYP 3), each with its room.</summary>
    public partial class frmRoomServiceSale : ReportForm
    {
        public frmRoomServiceSale()
        {
            InitializeComponent();
            Outlets = "select ID,POS_DESC from POS_POS_MST where POS_TYP=3 order by ID";
        }

        protected internal override void Report() =>
            ShowRows(new RERP_ROOM_SERVICE_SALE(), "select b.DT,p.POS_DESC as POS,b.Tbl as Room,b.BILL_NO,b.Pax,b.SUB_TOTAL,b.DISC,b.TAX1+b.TAX2+b.TAX3+b.TAX4 as Tax,b.TOTAL" + Bills + " where p.POS_TYP=3 and " + Sale + " and " + Where("b") + " order by b.DT,b.BILL_NO", "ROOM SERVICE SALE");
    }
}
