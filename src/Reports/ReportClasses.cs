// Typed Crystal report classes that the report forms name (new X()). Visual Studio would generate each from
// an embedded .rpt layout; here each is an empty ReportClass from the stand-in engine in stubs/CrystalDecisions
// (its ResourceName defaults to "<ClassName>.rpt"). Data, subreports and formulas are set by the forms.
using CrystalDecisions.CrystalReports.Engine;

namespace Restaurant.Reports
{
    public class POS_BILL_MOD_LOG : ReportClass { }                        // frmmiscellaneousreport.cs
    public class POS_Bill_Register : ReportClass { }                       // frmBillRegister.cs
    public class POS_Bill_Register_Summary : ReportClass { }               // frmBillRegister.cs
    public class POS_SALE_SUMMARY_FORMAT2 : ReportClass { }                // frmSaleSummary.cs
    public class RERP_BILL_CHECKLIST : ReportClass { }                     // frmmiscellaneousreport.cs
    public class RERP_BILL_MODIFY : ReportClass { }                        // frmmiscellaneousreport.cs
    public class RERP_CASHIER_WISE_SALE_SUMMARY : ReportClass { }          // frmCashierStewardReport.cs
    public class RERP_CASHIER_WSIE_SALE : ReportClass { }                  // frmCashierStewardReport.cs
    public class RERP_COMP_REPORT_CONSOLIDATED : ReportClass { }           // frmmiscellaneousreport.cs
    public class RERP_COMP_REPORT_CONSOLIDATED_Detail : ReportClass { }    // frmmiscellaneousreport.cs
    public class RERP_DISCOUNT_BILL_DETAIL : ReportClass { }               // frmmiscellaneousreport.cs
    public class RERP_DISCOUNT_BILL_SUMMARY : ReportClass { }              // frmmiscellaneousreport.cs
    public class RERP_ITEM_MARGIN_REPORT : ReportClass { }                 // frmItemSalesReport.2.cs
    public class RERP_ITEM_MARGIN_REPORT_CONSOLIDATED : ReportClass { }    // frmItemSalesReport.2.cs
    public class RERP_ITEM_SALES : ReportClass { }                         // frmItemSalesReport.2.cs
    public class RERP_ITEM_SALES_CONSOLIDATED : ReportClass { }            // frmItemSalesReport.2.cs
    public class RERP_ITEM_SALES_TICKET : ReportClass { }                  // frmItemSalesReport.2.cs
    public class RERP_ITEM_TAX_DETAIL : ReportClass { }                    // frmItemSalesReport.2.cs
    public class RERP_ITEM_TAX_DETAIL_CONSOLIDATED : ReportClass { }       // frmItemSalesReport.2.cs
    public class RERP_Order_Register_Detail : ReportClass { }              // frmmiscellaneousreport.cs
    public class RERP_Order_Register_Summary : ReportClass { }             // frmmiscellaneousreport.cs
    public class RERP_STEWARD_WISE_SALE_REPORT : ReportClass { }           // frmCashierStewardReport.cs
    public class RERP_STEWARD_WISE_SALE_SUMMARY : ReportClass { }          // frmCashierStewardReport.cs
}
