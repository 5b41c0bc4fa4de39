-- Restaurant POS database schema, stored procedures and first-run rows (T-SQL).
-- Tables and columns are those the program's SQL (src/**/*.cs) reads and writes.
-- The program seeds its own masters at start (mdipos.checkTableBlank,
-- frmWelcome.UpdateNullConfiguratorPOS); only the first administrator is inserted here.
-- Batches are separated by GO lines.

-- ===================== Company, users and rights =====================

CREATE TABLE POS_COMP (
    Property_ID int NOT NULL PRIMARY KEY,
    Comp_Code nvarchar(20) NULL,
    Comp_Name nvarchar(200) NULL,
    Add1 nvarchar(200) NULL,
    Add2 nvarchar(200) NULL,
    Add3 nvarchar(200) NULL
)
GO

-- usertyp 1 = administrator (objmain.Get_AdminRights); status 'A' = active.
CREATE TABLE POS_EMP_MST (
    USERID nvarchar(50) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NULL,
    Password nvarchar(50) NULL,
    usertyp int NULL,
    DESG nvarchar(50) NULL,
    status nvarchar(5) NULL
)
GO

-- Read by objmain.Get_UserRight(uid, op, module, flag), e.g. ('S', 'BG', 'AD').
CREATE TABLE POS_USER_RIGHTS (
    USERID nvarchar(50) NOT NULL,
    OP nvarchar(10) NOT NULL,
    Module nvarchar(10) NOT NULL,
    Flag nvarchar(10) NOT NULL
)
GO

-- ===================== Configuration =====================

-- One row. Ref-number columns hold text such as 'D000001'; ACT_/flag columns are read
-- with Convert.ToBoolean, so they default to 0 rather than NULL.
CREATE TABLE POS_Config (
    Property_ID int NULL,
    SYS_DATE datetime NULL DEFAULT (CONVERT(date, GETDATE())),
    DAY_REFNO nvarchar(20) NULL,
    REC_REFNO nvarchar(20) NULL,
    BILL_REFNO nvarchar(20) NULL DEFAULT 'B000001',
    ORD_REFNO nvarchar(20) NULL DEFAULT 'K000001',
    Card_Rec_RefNo nvarchar(20) NULL,
    Card_Pay_RefNo nvarchar(20) NULL,
    Card_New_Format nvarchar(10) NULL,
    Card_Rec_Format nvarchar(10) NULL,
    Card_Ref_Format nvarchar(10) NULL,
    TAX1 nvarchar(50) NULL,
    TAX2 nvarchar(50) NULL,
    TAX3 nvarchar(50) NULL,
    TAX4 nvarchar(50) NULL,
    Default_Outlet int NULL,
    No_Shift int NULL,
    Round_BY nvarchar(5) NULL,
    Receipt_Rate nvarchar(5) NULL,
    Series_on nvarchar(5) NULL,
    Item_Discount bit NULL DEFAULT 0,
    Bill_Print bit NULL DEFAULT 0,
    stw_man bit NULL DEFAULT 0,
    cvr_man bit NULL DEFAULT 0,
    Act_Shift bit NULL DEFAULT 0,
    Date_Change bit NULL DEFAULT 0,
    GRD_BACKCOLOR bit NULL DEFAULT 0,
    Auto_DateChange bit NULL DEFAULT 0,
    Loyality_Active bit NULL DEFAULT 0,
    Round_DBL bit NULL DEFAULT 1,
    Update_Bill bit NULL DEFAULT 0,
    Bill_Settlement bit NULL DEFAULT 0,
    CODE_PU bit NULL DEFAULT 0,
    POSTPHY_CON bit NULL DEFAULT 0,
    Report_Date bit NULL DEFAULT 0,
    Apply_LastPurchase bit NULL DEFAULT 0,
    Table_Startup bit NULL DEFAULT 0,
    Table_Chart bit NULL DEFAULT 0,
    ModDel_Ord bit NULL DEFAULT 0,
    Expense_Entry bit NULL DEFAULT 0,
    Stock_Online bit NULL DEFAULT 0,
    ACT_SMS bit NULL DEFAULT 0,
    ACT_SMSBillingGuest bit NULL DEFAULT 0,
    ACT_SMSBillingManagement bit NULL DEFAULT 0,
    ACT_SMSReportManagement bit NULL DEFAULT 0,
    ACT_WHATS bit NULL DEFAULT 0,
    Act_Email bit NULL DEFAULT 0,
    ACT_EmailGuest bit NULL DEFAULT 0,
    ACT_EmailManagement bit NULL DEFAULT 0,
    ACT_EmailDayEnd bit NULL DEFAULT 0,
    SMS_ON nvarchar(5) NULL,
    SMS_Gateway nvarchar(max) NULL,
    SMS_PORT int NULL,
    msg_billingGuest nvarchar(max) NULL,
    WHATS_UID nvarchar(100) NULL,
    WHATS_PWD nvarchar(100) NULL,
    Email_Subject nvarchar(200) NULL,
    Email_BillHeader nvarchar(max) NULL,
    Smtp_Server nvarchar(100) NULL,
    Email nvarchar(100) NULL,
    password nvarchar(100) NULL,
    port int NULL
)
GO

-- Outlets given to machines; status 1 = in use.
CREATE TABLE POS_POS_Config (
    POSID int NOT NULL,
    System_Name nvarchar(100) NOT NULL,
    status bit NULL DEFAULT 1
)
GO

CREATE TABLE POS_Printer (
    Flag nvarchar(5) NULL,
    MachineName nvarchar(100) NULL,
    Printer nvarchar(200) NULL
)
GO

CREATE TABLE POS_SHIFT_OP (
    DT datetime NULL,
    S_Name nvarchar(20) NULL,
    Flag nvarchar(5) NULL
)
GO

-- ===================== Masters =====================

-- POS_TYP as seeded by mdipos.checkTableBlank: 0 restaurant, 2 take away, 4 home delivery,
-- 5 single outlet (operation types O/T/G), 6 single outlet (operation type P).
CREATE TABLE POS_POS_MST (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Property_ID int NULL,
    POS_CODE nvarchar(20) NULL,
    POS_DESC nvarchar(100) NULL,
    Bill_Format int NULL,
    Order_Format int NULL,
    Bill_After int NULL,
    Order_After int NULL,
    CST nvarchar(50) NULL,
    LST nvarchar(50) NULL,
    POS_TYP int NULL,
    Header nvarchar(max) NULL,
    Footer nvarchar(max) NULL,
    Status nvarchar(5) NULL,
    Order_Before int NULL,
    Bill_Before int NULL,
    Barcode bit NULL,
    Company_Card bit NULL,
    UPD_Date datetime NULL
)
GO

CREATE TABLE POS_Table_MST (
    POSID int NOT NULL,
    Table_No nvarchar(20) NOT NULL,
    Ttop int NULL,
    status nvarchar(5) NULL,
    Section nvarchar(50) NULL
)
GO

CREATE TABLE POS_KIT_MST (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Kit_Code nvarchar(20) NULL,
    KIT_DESC nvarchar(100) NULL,
    Remark nvarchar(500) NULL,
    Status nvarchar(5) NULL,
    UPD_DATE datetime NULL
)
GO

CREATE TABLE POS_GROUP_MST (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Grp_Code nvarchar(20) NULL,
    Grp_Desc nvarchar(100) NULL,
    Remark nvarchar(500) NULL,
    Status nvarchar(5) NULL,
    UPD_DATE datetime NULL
)
GO

CREATE TABLE POS_CAT_MST (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Cat_Code nvarchar(20) NULL,
    CAT_DESC nvarchar(100) NULL,
    GRPID int NULL,
    Status nvarchar(5) NULL DEFAULT 'A'
)
GO

CREATE TABLE POS_ITEM_MST (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Item_Desc nvarchar(200) NULL,
    CATID int NULL,
    KITID int NULL,
    Item_Disc float NULL,
    Item_Cost float NULL,
    Item_Open bit NULL DEFAULT 0,
    HSN_Code nvarchar(20) NULL,
    Status bit NULL DEFAULT 1,
    Main_Unit int NULL
)
GO

CREATE TABLE POS_UOM_MST (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UOM_DESC nvarchar(50) NULL,
    Status nvarchar(5) NULL,
    UPD_DATE datetime NULL
)
GO

-- From_CUR/TO_CUR hold unit names ('KG', mdipos) or unit ids (1, 2, frmWelcome).
CREATE TABLE POS_CUR_CONVERSION (
    From_CUR nvarchar(20) NULL,
    TO_CUR nvarchar(20) NULL,
    From_R float NULL,
    To_R float NULL,
    Flag nvarchar(5) NULL,
    UPD_DATE datetime NULL
)
GO

CREATE TABLE POS_TAXCODE (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TaxCode nvarchar(20) NULL,
    TaxName nvarchar(100) NULL,
    TaxType nvarchar(5) NULL,
    Status nvarchar(5) NULL,
    Prnord int NULL,
    IS_Manual bit NULL DEFAULT 0,
    UPD_DATE datetime NULL
)
GO

CREATE TABLE POS_Taxstru (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Taxstrucode nvarchar(20) NULL,
    TaxStruName nvarchar(100) NULL,
    taxtype nvarchar(5) NULL,
    Modules nvarchar(5) NULL,
    status nvarchar(5) NULL,
    UPD_DATE datetime NULL
)
GO

-- A structure line is found by taxstrucode (mdipos, dblRecTaxSecondStep) and by taxstruID
-- (global.FindRate): both columns are kept.
CREATE TABLE POS_taxstrutrn (
    taxstruID int NULL,
    taxstrucode nvarchar(20) NULL,
    TaxSrNo int NULL,
    taxcode nvarchar(20) NULL,
    CalcType nvarchar(5) NULL,
    factor float NULL,
    TaxOn nvarchar(10) NULL,
    taxNo nvarchar(50) NULL,
    Calculatedon nvarchar(50) NULL,
    base float NULL,
    UPD_DATE datetime NULL
)
GO

CREATE TABLE POS_SETTLEMENT_MST (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SETT_DESC nvarchar(100) NULL,
    SETT_TYP nvarchar(5) NULL,
    Status nvarchar(5) NULL
)
GO

CREATE TABLE POS_Guest (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GuestName nvarchar(200) NULL,
    Phone nvarchar(50) NULL,
    address_Line1 nvarchar(200) NULL,
    address_Line2 nvarchar(200) NULL,
    City nvarchar(100) NULL,
    Country nvarchar(100) NULL,
    Status nvarchar(5) NULL DEFAULT 'A',
    Email nvarchar(100) NULL
)
GO

-- Flag 'B': Description holds a management phone number.
CREATE TABLE POS_Online_Mst (
    Flag nvarchar(5) NULL,
    Description nvarchar(200) NULL,
    Status nvarchar(5) NULL DEFAULT 'A'
)
GO

CREATE TABLE POS_Message_Template (
    Template_For nvarchar(50) NOT NULL,
    Msg nvarchar(max) NULL
)
GO

CREATE TABLE POS_ExPense_Mst (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NULL
)
GO

-- ===================== Transactions (live) =====================
-- Each live table has a _HIS twin with the same columns in the same order: the day end
-- copies with "insert into X_HIS select * from X". Column order follows the column lists
-- of frmChangeBillDate. No identity columns, so the copies need no IDENTITY_INSERT.

CREATE TABLE POS_ORDER_TRN (
    PROPERTY_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    ORDER_NO nvarchar(20) NULL,
    Tbl nvarchar(20) NULL,
    Stw nvarchar(50) NULL,
    Room nvarchar(20) NULL,
    Pax int NULL,
    STS nvarchar(5) NULL,
    GUEST nvarchar(50) NULL,
    Shift nvarchar(20) NULL,
    Comp_Guest nvarchar(50) NULL,
    C_No nvarchar(50) NULL,
    Remark nvarchar(500) NULL,
    Time datetime NULL,
    UID nvarchar(50) NULL,
    AUID nvarchar(50) NULL,
    Bill_No nvarchar(20) NULL,
    Total float NULL,
    DV_Time datetime NULL,
    POS_CODE nvarchar(20) NULL
)
GO

CREATE TABLE POS_ITEM_TRN (
    Property_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    ORDER_NO nvarchar(20) NULL,
    S_NO int NULL,
    ITEMID int NULL,
    ITEM_QTY float NULL,
    ITEM_RATE float NULL,
    ITEM_AMT float NULL,
    ITEM_DISC float NULL,
    ITEM_FLAG nvarchar(5) NULL,
    ITEM_DISCTYP nvarchar(5) NULL,
    TAXID nvarchar(20) NULL,
    ITEM_REMARK nvarchar(500) NULL,
    ITEM_TAX1 float NULL,
    ITEM_TAX2 float NULL,
    ITEM_TAX3 float NULL,
    ITEM_TAX4 float NULL,
    Order_Rate float NULL,
    TAX_TYPE nvarchar(5) NULL,
    ITEM_TYP nvarchar(5) NULL,
    MAIN_ITEM int NULL,
    GRPID int NULL,
    STS nvarchar(5) NULL,
    COMP_TYPE nvarchar(20) NULL,
    ITEM_CODE int NULL,
    POS_CODE nvarchar(20) NULL
)
GO

CREATE TABLE POS_BILL_TRN (
    PROPERTY_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    BILL_NO nvarchar(20) NULL,
    Taxable float NULL,
    NonTaxable float NULL,
    TAX1 float NULL,
    TAX2 float NULL,
    TAX3 float NULL,
    TAX4 float NULL,
    ROUNDOFF float NULL,
    TOTAL float NULL,
    STS nvarchar(5) NULL,
    IPADD nvarchar(50) NULL,
    SHIFT nvarchar(20) NULL,
    Remark nvarchar(500) NULL,
    Reason nvarchar(500) NULL,
    UID nvarchar(50) NULL,
    AUID nvarchar(50) NULL,
    Time datetime NULL,
    GUEST nvarchar(50) NULL,
    CARDNO nvarchar(50) NULL,
    DISC float NULL,
    GFlag nvarchar(5) NULL,
    BILL_TYP nvarchar(5) NULL,
    SR_BILL nvarchar(20) NULL,
    SUB_TOTAL float NULL,
    DV_Time datetime NULL,
    Tbl nvarchar(20) NULL,
    Stw nvarchar(50) NULL,
    Room nvarchar(20) NULL,
    Pax int NULL,
    Tender float NULL
)
GO

CREATE TABLE POS_REC_TRN (
    PROPERTY_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    BILL_NO nvarchar(20) NULL,
    SETTID int NULL,
    Amount float NULL,
    CUR nvarchar(10) NULL,
    CUR_VAL float NULL,
    SETT_TYP nvarchar(5) NULL,
    GCODE nvarchar(50) NULL,
    GFLAG nvarchar(5) NULL,
    CC_No nvarchar(50) NULL,
    BANKNAME nvarchar(100) NULL,
    REL_DATE datetime NULL,
    SETT_DATE datetime NULL,
    UID nvarchar(50) NULL,
    IPADD nvarchar(50) NULL,
    Remark nvarchar(500) NULL,
    REF_NO nvarchar(50) NULL,
    ROOM nvarchar(20) NULL
)
GO

CREATE TABLE POS_TAX_TRN (
    PROPERTY_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    BILL_NO nvarchar(20) NULL,
    TAXID int NULL,
    TAXONAMT float NULL,
    TAXAMT float NULL,
    TAXEDIT bit NULL
)
GO

-- Open-item descriptions and variants of an order line.
CREATE TABLE POS_Item_Deviation (
    Property_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    Order_No nvarchar(20) NULL,
    ItemID int NULL,
    S_No int NULL,
    Item_Desc nvarchar(200) NULL
)
GO

CREATE TABLE POS_Variant_Trn (
    POSID int NULL,
    DT datetime NULL,
    Order_No nvarchar(20) NULL,
    ItemID int NULL,
    S_No int NULL,
    Variant_Code int NULL,
    variant_Rate float NULL
)
GO

CREATE TABLE POS_TBL_TRANSFER (
    From_POS int NULL,
    TO_POS int NULL,
    from_Tbl nvarchar(20) NULL,
    to_Tbl nvarchar(20) NULL,
    REF_NO nvarchar(20) NULL,
    DT datetime NULL,
    Time datetime NULL,
    UID nvarchar(50) NULL
)
GO

-- ===================== Transaction history (_HIS, same columns as live) =====================

CREATE TABLE POS_ORDER_TRN_HIS (
    PROPERTY_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    ORDER_NO nvarchar(20) NULL,
    Tbl nvarchar(20) NULL,
    Stw nvarchar(50) NULL,
    Room nvarchar(20) NULL,
    Pax int NULL,
    STS nvarchar(5) NULL,
    GUEST nvarchar(50) NULL,
    Shift nvarchar(20) NULL,
    Comp_Guest nvarchar(50) NULL,
    C_No nvarchar(50) NULL,
    Remark nvarchar(500) NULL,
    Time datetime NULL,
    UID nvarchar(50) NULL,
    AUID nvarchar(50) NULL,
    Bill_No nvarchar(20) NULL,
    Total float NULL,
    DV_Time datetime NULL,
    POS_CODE nvarchar(20) NULL
)
GO

CREATE TABLE POS_ITEM_TRN_HIS (
    Property_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    ORDER_NO nvarchar(20) NULL,
    S_NO int NULL,
    ITEMID int NULL,
    ITEM_QTY float NULL,
    ITEM_RATE float NULL,
    ITEM_AMT float NULL,
    ITEM_DISC float NULL,
    ITEM_FLAG nvarchar(5) NULL,
    ITEM_DISCTYP nvarchar(5) NULL,
    TAXID nvarchar(20) NULL,
    ITEM_REMARK nvarchar(500) NULL,
    ITEM_TAX1 float NULL,
    ITEM_TAX2 float NULL,
    ITEM_TAX3 float NULL,
    ITEM_TAX4 float NULL,
    Order_Rate float NULL,
    TAX_TYPE nvarchar(5) NULL,
    ITEM_TYP nvarchar(5) NULL,
    MAIN_ITEM int NULL,
    GRPID int NULL,
    STS nvarchar(5) NULL,
    COMP_TYPE nvarchar(20) NULL,
    ITEM_CODE int NULL,
    POS_CODE nvarchar(20) NULL
)
GO

CREATE TABLE POS_BILL_TRN_HIS (
    PROPERTY_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    BILL_NO nvarchar(20) NULL,
    Taxable float NULL,
    NonTaxable float NULL,
    TAX1 float NULL,
    TAX2 float NULL,
    TAX3 float NULL,
    TAX4 float NULL,
    ROUNDOFF float NULL,
    TOTAL float NULL,
    STS nvarchar(5) NULL,
    IPADD nvarchar(50) NULL,
    SHIFT nvarchar(20) NULL,
    Remark nvarchar(500) NULL,
    Reason nvarchar(500) NULL,
    UID nvarchar(50) NULL,
    AUID nvarchar(50) NULL,
    Time datetime NULL,
    GUEST nvarchar(50) NULL,
    CARDNO nvarchar(50) NULL,
    DISC float NULL,
    GFlag nvarchar(5) NULL,
    BILL_TYP nvarchar(5) NULL,
    SR_BILL nvarchar(20) NULL,
    SUB_TOTAL float NULL,
    DV_Time datetime NULL,
    Tbl nvarchar(20) NULL,
    Stw nvarchar(50) NULL,
    Room nvarchar(20) NULL,
    Pax int NULL,
    Tender float NULL
)
GO

CREATE TABLE POS_REC_TRN_HIS (
    PROPERTY_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    BILL_NO nvarchar(20) NULL,
    SETTID int NULL,
    Amount float NULL,
    CUR nvarchar(10) NULL,
    CUR_VAL float NULL,
    SETT_TYP nvarchar(5) NULL,
    GCODE nvarchar(50) NULL,
    GFLAG nvarchar(5) NULL,
    CC_No nvarchar(50) NULL,
    BANKNAME nvarchar(100) NULL,
    REL_DATE datetime NULL,
    SETT_DATE datetime NULL,
    UID nvarchar(50) NULL,
    IPADD nvarchar(50) NULL,
    Remark nvarchar(500) NULL,
    REF_NO nvarchar(50) NULL,
    ROOM nvarchar(20) NULL
)
GO

CREATE TABLE POS_TAX_TRN_HIS (
    PROPERTY_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    BILL_NO nvarchar(20) NULL,
    TAXID int NULL,
    TAXONAMT float NULL,
    TAXAMT float NULL,
    TAXEDIT bit NULL
)
GO

-- ===================== Transaction views read by the reports =====================

CREATE VIEW POS_ORDER_TRN_DATA AS SELECT * FROM POS_ORDER_TRN UNION ALL SELECT * FROM POS_ORDER_TRN_HIS
GO

CREATE VIEW POS_ITEM_TRN_DATA AS SELECT * FROM POS_ITEM_TRN UNION ALL SELECT * FROM POS_ITEM_TRN_HIS
GO

CREATE VIEW POS_BILL_TRN_DATA AS SELECT * FROM POS_BILL_TRN UNION ALL SELECT * FROM POS_BILL_TRN_HIS
GO

CREATE VIEW POS_BILL_TRN_ALL AS SELECT * FROM POS_BILL_TRN UNION ALL SELECT * FROM POS_BILL_TRN_HIS
GO

CREATE VIEW POS_REC_TRN_DATA AS SELECT * FROM POS_REC_TRN UNION ALL SELECT * FROM POS_REC_TRN_HIS
GO

CREATE VIEW POS_TAX_TRN_DATA AS SELECT * FROM POS_TAX_TRN UNION ALL SELECT * FROM POS_TAX_TRN_HIS
GO

-- ===================== Modification logs (read by frmmiscellaneousreport) =====================
-- A copy of the bill/order/item row before each change: the live columns, then the
-- change number (SNO for bills and orders, SN for items; items also carry Bill_No).

CREATE TABLE POS_ORDER_TRN_MOD (
    PROPERTY_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    ORDER_NO nvarchar(20) NULL,
    Tbl nvarchar(20) NULL,
    Stw nvarchar(50) NULL,
    Room nvarchar(20) NULL,
    Pax int NULL,
    STS nvarchar(5) NULL,
    GUEST nvarchar(50) NULL,
    Shift nvarchar(20) NULL,
    Comp_Guest nvarchar(50) NULL,
    C_No nvarchar(50) NULL,
    Remark nvarchar(500) NULL,
    Time datetime NULL,
    UID nvarchar(50) NULL,
    AUID nvarchar(50) NULL,
    Bill_No nvarchar(20) NULL,
    Total float NULL,
    DV_Time datetime NULL,
    POS_CODE nvarchar(20) NULL,
    SNO int NULL
)
GO

CREATE TABLE POS_ITEM_TRN_MOD (
    Property_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    ORDER_NO nvarchar(20) NULL,
    S_NO int NULL,
    ITEMID int NULL,
    ITEM_QTY float NULL,
    ITEM_RATE float NULL,
    ITEM_AMT float NULL,
    ITEM_DISC float NULL,
    ITEM_FLAG nvarchar(5) NULL,
    ITEM_DISCTYP nvarchar(5) NULL,
    TAXID nvarchar(20) NULL,
    ITEM_REMARK nvarchar(500) NULL,
    ITEM_TAX1 float NULL,
    ITEM_TAX2 float NULL,
    ITEM_TAX3 float NULL,
    ITEM_TAX4 float NULL,
    Order_Rate float NULL,
    TAX_TYPE nvarchar(5) NULL,
    ITEM_TYP nvarchar(5) NULL,
    MAIN_ITEM int NULL,
    GRPID int NULL,
    STS nvarchar(5) NULL,
    COMP_TYPE nvarchar(20) NULL,
    ITEM_CODE int NULL,
    POS_CODE nvarchar(20) NULL,
    Bill_No nvarchar(20) NULL,
    SN int NULL
)
GO

CREATE TABLE POS_BILL_TRN_MOD (
    PROPERTY_ID int NULL,
    POSID int NULL,
    DT datetime NULL,
    BILL_NO nvarchar(20) NULL,
    Taxable float NULL,
    NonTaxable float NULL,
    TAX1 float NULL,
    TAX2 float NULL,
    TAX3 float NULL,
    TAX4 float NULL,
    ROUNDOFF float NULL,
    TOTAL float NULL,
    STS nvarchar(5) NULL,
    IPADD nvarchar(50) NULL,
    SHIFT nvarchar(20) NULL,
    Remark nvarchar(500) NULL,
    Reason nvarchar(500) NULL,
    UID nvarchar(50) NULL,
    AUID nvarchar(50) NULL,
    Time datetime NULL,
    GUEST nvarchar(50) NULL,
    CARDNO nvarchar(50) NULL,
    DISC float NULL,
    GFlag nvarchar(5) NULL,
    BILL_TYP nvarchar(5) NULL,
    SR_BILL nvarchar(20) NULL,
    SUB_TOTAL float NULL,
    DV_Time datetime NULL,
    Tbl nvarchar(20) NULL,
    Stw nvarchar(50) NULL,
    Room nvarchar(20) NULL,
    Pax int NULL,
    Tender float NULL,
    SNO int NULL
)
GO

-- ===================== Cards =====================

-- Type 'S' cards close at every day change; type 'P' cards close after Period days,
-- counted from Last_Use (Type_Option 'U') or from DT.
CREATE TABLE POS_CARD_TYPE_MST (
    Code nvarchar(20) NOT NULL PRIMARY KEY,
    Type nvarchar(5) NULL,
    Type_Option nvarchar(5) NULL,
    Period int NULL,
    Status nvarchar(5) NULL DEFAULT 'A'
)
GO

CREATE TABLE POS_CARD_MASTER (
    Card_No nvarchar(50) NOT NULL,
    Session nvarchar(20) NOT NULL,
    Guest nvarchar(100) NULL,
    Balance float NULL,
    Type nvarchar(20) NULL,
    DT datetime NULL,
    Last_Use datetime NULL
)
GO

CREATE TABLE POS_CARD_MASTER_HIS (
    Card_No nvarchar(50) NOT NULL,
    Session nvarchar(20) NOT NULL,
    Guest nvarchar(100) NULL,
    Balance float NULL,
    Type nvarchar(20) NULL,
    DT datetime NULL,
    Last_Use datetime NULL
)
GO

CREATE TABLE POS_CARD_TRN (
    Propertyid int NULL,
    Ref_No nvarchar(20) NULL,
    DT datetime NULL,
    Head nvarchar(20) NULL,
    rec float NULL,
    Pay float NULL,
    Flag nvarchar(5) NULL,
    Guest nvarchar(100) NULL,
    C_No nvarchar(50) NULL,
    Session nvarchar(20) NULL,
    SETT_CODE nvarchar(20) NULL,
    remark nvarchar(500) NULL,
    ipadd nvarchar(50) NULL,
    trn_refno nvarchar(20) NULL,
    time datetime NULL,
    uid nvarchar(50) NULL
)
GO

-- ===================== Expenses and stock =====================

CREATE TABLE POS_EXP_OPN (
    PropertyID int NULL,
    DT datetime NULL,
    Amount float NULL
)
GO

-- Flag 'B' = opening, 'R' = receipt, 'P' = payment; Head = POS_ExPense_Mst.ID.
CREATE TABLE POS_EXP_TRN (
    Ref_No nvarchar(20) NULL,
    DT datetime NULL,
    Head int NULL,
    Rec float NULL,
    Pay float NULL,
    Remark nvarchar(500) NULL,
    Flag nvarchar(5) NULL
)
GO

CREATE TABLE POS_Stock_Operation (
    ItemID int NULL,
    DT datetime NULL,
    Rec float NULL,
    Iss float NULL
)
GO

-- ===================== Inventory =====================

CREATE TABLE POS_STORE_MST (
    S_CODE nvarchar(20) NOT NULL PRIMARY KEY,
    s_name nvarchar(100) NULL,
    property_Id int NULL
)
GO

CREATE TABLE POS_INV_ITEM_MST (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(200) NULL,
    Main_Unit int NULL,
    Cost float NULL
)
GO

-- The item is looked up by code in some queries and by ID in others: both are kept.
CREATE TABLE POS_INV_ITEM_QOH (
    ID int NULL,
    code int NULL,
    S_Code nvarchar(20) NULL,
    OP_BAL float NULL,
    OP_Rate float NULL
)
GO

CREATE TABLE POS_INV_ITEM_TRN (
    AUTO_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Code int NULL,
    S_Code nvarchar(20) NULL,
    TRN_TYPE nvarchar(5) NULL,
    DT datetime NULL,
    qty float NULL,
    Rate float NULL,
    Disc float NULL,
    Ref_No nvarchar(20) NULL
)
GO

CREATE TABLE POS_INV_REF (
    s_Code nvarchar(20) NULL,
    TRN_TYPE nvarchar(5) NULL,
    Ref_no nvarchar(20) NULL
)
GO

-- ===================== Logs and messaging =====================

CREATE TABLE POS_Transaction_log (
    IPADD nvarchar(50) NULL,
    DT datetime NULL,
    UID nvarchar(50) NULL,
    TRN nvarchar(50) NULL,
    Remark nvarchar(500) NULL,
    Reason nvarchar(500) NULL,
    Ref_No nvarchar(50) NULL,
    MODI nvarchar(10) NULL,
    Trans_Type nvarchar(10) NULL
)
GO

CREATE TABLE POS_Error_Detail (
    IPADD nvarchar(50) NULL,
    DT datetime NULL,
    Remark nvarchar(max) NULL,
    Error nvarchar(max) NULL
)
GO

-- Flag 'S' = SMS, 'W' = WhatsApp; Process 'P' = sent, 'U' = waiting.
CREATE TABLE POS_WHATSAPPSMS_LOG (
    Flag nvarchar(5) NULL,
    MSG nvarchar(max) NULL,
    DT datetime NULL,
    Process nvarchar(5) NULL,
    RESPONSE nvarchar(max) NULL,
    NUM nvarchar(50) NULL
)
GO

-- ===================== Stored procedures =====================

CREATE PROCEDURE GetServerDate @ServerDate datetime OUTPUT AS BEGIN SET @ServerDate = GETDATE() END
GO

-- ===================== First-run rows =====================

-- The administrator: user id VELRITOR (the literal mdipos compares GetUserAdmin() with),
-- password admin, usertyp 1, active.
INSERT INTO POS_EMP_MST (USERID, Name, Password, usertyp, status) VALUES ('VELRITOR', 'Administrator', 'admin', 1, 'A')
GO

-- The company (property 1); its name and address head the reports.
INSERT INTO POS_COMP (Property_ID, Comp_Code, Comp_Name, Add1, Add2, Add3) VALUES (1, 'POS', 'RESTAURANT', '', '', '')
GO

-- ===================== Back-office masters =====================

-- Item rates per outlet, with the tax structure (POS_Taxstru.Taxstrucode) the outlet bills the item under.
CREATE TABLE POS_ITEM_RATE (
    POSID int NOT NULL,
    ITEMID int NOT NULL,
    Rate float NULL,
    TAXID nvarchar(20) NULL
)
GO

-- Bill discounts offered at billing: percent of the bill.
CREATE TABLE POS_DISC_MST (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Disc_Code nvarchar(20) NULL,
    Disc_Desc nvarchar(100) NULL,
    Disc_Per float NULL,
    Status nvarchar(5) NULL DEFAULT 'A'
)
GO

-- Cities with their countries, picked for guest addresses (POS_Guest.City, Country).
CREATE TABLE POS_CITY_MST (
    City nvarchar(100) NOT NULL,
    Country nvarchar(100) NULL,
    Status nvarchar(5) NULL DEFAULT 'A'
)
GO

-- ===================== KOT void (frmOrderCancellationTouch) =====================
-- An empty @ORDNO means every KOT of the table. Cancelled orders and lines get STS 'C', NC and
-- complimentary ones 'Q' (frmmiscellaneousreport ORDCAN / COMP); AUID is the user who did it.

CREATE PROCEDURE OrderTrnCancel @Remark nvarchar(500), @tbl nvarchar(20), @ORDNO nvarchar(20), @dt datetime, @POS nvarchar(20), @uid nvarchar(50), @Propertyid nvarchar(20), @printflag nvarchar(5), @IPADD nvarchar(50)
AS
BEGIN
    UPDATE POS_ITEM_TRN SET STS='C' WHERE Property_ID=@Propertyid AND POSID=@POS AND DT=@dt AND ORDER_NO IN (SELECT ORDER_NO FROM POS_ORDER_TRN WHERE PROPERTY_ID=@Propertyid AND POSID=@POS AND DT=@dt AND Tbl=@tbl AND STS='O' AND (@ORDNO='' OR ORDER_NO=@ORDNO))
    UPDATE POS_ORDER_TRN SET STS='C', Remark=@Remark, AUID=@uid, DV_Time=GETDATE() WHERE PROPERTY_ID=@Propertyid AND POSID=@POS AND DT=@dt AND Tbl=@tbl AND STS='O' AND (@ORDNO='' OR ORDER_NO=@ORDNO)
    INSERT INTO POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) VALUES(@IPADD,GETDATE(),@uid,'ORDER CANCEL',@tbl,@Remark,@ORDNO,'S','T')
END
GO

-- NC To KOT: unbilled NC KOTs of the table become open KOTs again.
CREATE PROCEDURE NCTrnKOT @Remark nvarchar(500), @tbl nvarchar(20), @ORDNO nvarchar(20), @dt datetime, @POS nvarchar(20), @uid nvarchar(50), @Propertyid nvarchar(20)
AS
BEGIN
    UPDATE POS_ITEM_TRN SET STS='O', COMP_TYPE=NULL WHERE Property_ID=@Propertyid AND POSID=@POS AND DT=@dt AND ORDER_NO IN (SELECT ORDER_NO FROM POS_ORDER_TRN WHERE PROPERTY_ID=@Propertyid AND POSID=@POS AND DT=@dt AND Tbl=@tbl AND STS='Q' AND (Bill_No IS NULL OR Bill_No='') AND (@ORDNO='' OR ORDER_NO=@ORDNO))
    UPDATE POS_ORDER_TRN SET STS='O', Comp_Guest=NULL, Remark=@Remark, AUID=@uid WHERE PROPERTY_ID=@Propertyid AND POSID=@POS AND DT=@dt AND Tbl=@tbl AND STS='Q' AND (Bill_No IS NULL OR Bill_No='') AND (@ORDNO='' OR ORDER_NO=@ORDNO)
END
GO

-- NC KOT: open KOTs of the table become complimentary under the NC type @CompGuest.
CREATE PROCEDURE COMPOC @Remark nvarchar(500), @tbl nvarchar(20), @ORDNO nvarchar(20), @dt datetime, @POS nvarchar(20), @uid nvarchar(50), @Propertyid nvarchar(20), @CompGuest nvarchar(50)
AS
BEGIN
    UPDATE POS_ITEM_TRN SET STS='Q', COMP_TYPE=@CompGuest WHERE Property_ID=@Propertyid AND POSID=@POS AND DT=@dt AND ORDER_NO IN (SELECT ORDER_NO FROM POS_ORDER_TRN WHERE PROPERTY_ID=@Propertyid AND POSID=@POS AND DT=@dt AND Tbl=@tbl AND STS='O' AND (@ORDNO='' OR ORDER_NO=@ORDNO))
    UPDATE POS_ORDER_TRN SET STS='Q', Comp_Guest=@CompGuest, Remark=@Remark, AUID=@uid WHERE PROPERTY_ID=@Propertyid AND POSID=@POS AND DT=@dt AND Tbl=@tbl AND STS='O' AND (@ORDNO='' OR ORDER_NO=@ORDNO)
END
GO
