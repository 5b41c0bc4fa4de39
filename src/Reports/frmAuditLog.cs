namespace Restaurant.Reports
{
    /// <summary>Audit Log: what global.InsertTransactionLog wrote to POS_Transaction_log over the range, in time order.</summary>
    public partial class frmAuditLog : ReportForm
    {
        public frmAuditLog()
        {
            InitializeComponent();
        }

        protected internal override void Report() =>
            ShowRows(new RERP_AUDIT_LOG(), "select a.DT,a.UID,a.TRN,a.Remark,a.Reason,a.Ref_No,a.IPADD from POS_Transaction_log a where " + Where("a") + " order by a.DT", "AUDIT LOG");
    }
}
