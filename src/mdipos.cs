/*
 * Runs the main point-of-sale window. On load it fills empty master tables with default rows
 * chosen by the operation type, while a background thread ticks a progress bar until a shared
 * volatile flag says the seeding is done. After that the window acts as a hub of click handlers,
 * most of which open a master, transaction or report form as a modal dialog, and some of which sit
 * behind a fixed admin name or a user-right check. Shared state lives on the global class: the
 * connection used for every seeding statement, objmain for settings, rights and dialogs, and the
 * MDIPOS reference. Closing the window closes that connection, aborts the worker and exits the
 * application.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Restaurant
{
	public partial class mdipos : Form
	{
		/// <summary>
		/// Worker that runs Progressthread while Load seeds the tables; aborted on exit.
		/// </summary>
		private Thread td;

		/// <summary>
		/// Set to true when the seeding in Load ends, which stops Progressthread.
		/// </summary>
		private volatile bool threadresponse;

		/// <summary>
		/// Builds the designer controls first and then stores this instance in global.MDIPOS, which
		/// lets code outside this class reach the main window.
		/// </summary>
		public mdipos()
		{
			InitializeComponent();
			global::Restaurant.global.MDIPOS = this;
		}

		/// <summary>
		/// Seeds an empty database (outlets, kitchen, group, tax-free structure, units) while the
		/// progress bar runs on td.
		/// </summary>
		private void mdipos_Load(object sender, EventArgs e)
		{
			// The flag is cleared before the worker starts, so Progressthread begins in its
			// looping state rather than ending at once.
			threadresponse = false;
			td = new Thread(Progressthread);
			// Marked as background so that this thread alone cannot keep the process alive once
			// the foreground threads end.
			td.IsBackground = true;
			td.Start();
			try
			{
				// The seeding runs here on the UI thread, so the window waits for it while only
				// the worker moves the progress bar. checkTableBlank catches its own exceptions
				// and shows them, so Load carries on normally after a failed seeding.
				checkTableBlank();
			}
			finally
			{
				// Set in finally so the worker stops and cancels the bar however the seeding ends.
				// Because the field is volatile, the worker loop sees this write.
				threadresponse = true;
			}
		}

		/// <summary>
		/// Seeds default master rows on a first run, one table at a time, and each table is seeded
		/// only when a plain select on it returns no row. A table that already holds any row is
		/// left untouched, so running this again never adds duplicates to a filled table. The
		/// operation type picks which set of defaults is written. A failure part way leaves the
		/// earlier inserts in place and the later tables unseeded, and its error is shown.
		/// </summary>
		private void checkTableBlank()
		{
			try
			{
				// One command object is reused for every statement below. Its text and connection
				// are set again before each run, and all of them use global.conn.
				SqlCommand sqlCommand = new SqlCommand();
				SqlDataReader sqlDataReader;
				// Types "O", "T" and "G" share one default set: a single outlet coded POS with
				// POS_TYP 5, a kitchen coded 'GEN', one GENERAL group, the tax-free
				// code and the unit list.
				if (global::Restaurant.global.objmain.Get_OperationType() == "O" || global::Restaurant.global.objmain.Get_OperationType() == "T" || global::Restaurant.global.objmain.Get_OperationType() == "G")
				{
					sqlCommand.CommandText = "select * from POS_POS_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					// Read returns true when the select yields at least one row. Only that
					// existence is used and never the columns, so any row, whatever its values,
					// counts as already seeded.
					if (sqlDataReader.Read())
					{
						// The reader has to be closed before the same connection runs another
						// command, because a SqlConnection without multiple active result sets
						// allows only one open reader.
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
					}
					else
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						// Property_ID is concatenated without quotes, so Get_PropertyId must
						// render as a numeric literal. The date is formatted to the minute, and in
						// a custom format '/' and ':' stand for the current culture's date and
						// time separators, so the text follows the machine's culture.
						sqlCommand.CommandText = "Insert into POS_POS_MST(Property_ID,POS_CODE,POS_DESC,Bill_Format,Order_Format,Bill_After,Order_After,CST,LST,POS_TYP,Header,Footer,Status,Order_Before,Bill_Before,Barcode,Company_Card,UPD_Date) values(" + global::Restaurant.global.objmain.Get_PropertyId() + ",'POS','POS',1,1,0,0,'','',5,'','','A',0,0,0,0,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					// Closing again after the if/else covers whichever branch ran, and a second
					// Dispose on an already closed reader has no effect.
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					// Each table is checked on its own, so an outlet table that already holds rows
					// does not stop the kitchen, group, tax or unit tables from being seeded.
					sqlCommand.CommandText = "select * from POS_KIT_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						sqlCommand.CommandText = "Insert into POS_KIT_MST(Kit_Code,KIT_DESC,Remark,Status,UPD_DATE) values('GEN','GENERAL','','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					sqlCommand.CommandText = "select * from POS_GROUP_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						sqlCommand.CommandText = "Insert into POS_Group_Mst(Grp_Code,Grp_Desc,Remark,Status,UPD_DATE) values('GENERAL','GENERAL','','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					// Only POS_TAXCODE is checked here. POS_Taxstru and POS_taxstrutrn get their
					// rows whenever the tax code table is empty, whatever they already hold.
					sqlCommand.CommandText = "select * from POS_TAXCODE";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						// The tax code 'NT' is written first, then the 'NT' structure, then its
						// single detail line with serial 1. That line links the structure to the
						// code with a factor of 0.
						sqlCommand.CommandText = "Insert into POS_TAXCODE(TaxCode,TaxName,TaxType,Status,Prnord,UPD_DATE,IS_Manual) values('NT','TAX FREE','4','A',0,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "',0)";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "insert into POS_Taxstru(Taxstrucode,taxstruName,taxtype,status,UPD_DATE)values('NT','NT','N','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_taxstrutrn(taxstrucode,taxsrno,taxcode,CalcType,factor,TaxOn,taxNo,Calculatedon,base,UPD_DATE)values('NT',1,'NT','E',0,'Disc','','',0,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					// This unit check also guards the conversion rows further down, which are
					// written only when POS_UOM_MST is empty; POS_CUR_CONVERSION itself is never
					// looked at.
					sqlCommand.CommandText = "select * from POS_UOM_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						// Each insert formats DateTime.Now again, so rows from one run can carry
						// different minutes if the seeding crosses a minute boundary.
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('KG','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('GM','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('PC','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('LTR','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('ML','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						// Conversions come in pairs, one for each direction. KG to GM stores
						// From_R 1 and TO_R 1000, and the GM to KG row stores the same ratio
						// reversed as 1000 and 1. LTR and ML follow the same pattern, and PC gets
						// no conversion row.
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('KG','GM',1,1000,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('GM','KG',1000,1,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('LTR','ML',1,1000,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('ML','LTR',1000,1,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
				}
				else if (global::Restaurant.global.objmain.Get_OperationType() == "P")
				{
					// Type 'P' writes the same tables as the branch above, with these differences:
					// the outlet row takes POS_TYP 6, the kitchen, group and tax rows leave out
					// UPD_DATE, and the tax code row also leaves out IS_Manual.
					sqlCommand.CommandText = "select * from POS_POS_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
					}
					else
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						// This row differs from the first branch's outlet only in POS_TYP, which
						// is 6 here instead of 5.
						sqlCommand.CommandText = "Insert into POS_POS_MST(Property_ID,POS_CODE,POS_DESC,Bill_Format,Order_Format,Bill_After,Order_After,CST,LST,POS_TYP,Header,Footer,Status,Order_Before,Bill_Before,Barcode,Company_Card,UPD_Date) values(" + global::Restaurant.global.objmain.Get_PropertyId() + ",'POS','POS',1,1,0,0,'','',6,'','','A',0,0,0,0,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					sqlCommand.CommandText = "select * from POS_KIT_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						// No code is given here, unlike the 'GEN' kitchen seeded for types O, T and
						// G; as there, the table fills ID by itself.
						sqlCommand.CommandText = "Insert into POS_KIT_MST(KIT_DESC,Remark,Status) values('GENERAL','','A')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					sqlCommand.CommandText = "select * from POS_GROUP_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						sqlCommand.CommandText = "Insert into POS_Group_Mst(Grp_Code,Grp_Desc,Remark,Status) values('GENERAL','GENERAL','','A')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					sqlCommand.CommandText = "select * from POS_TAXCODE";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						// These column lists name no UPD_DATE, so those columns take whatever the
						// table supplies when no value is given.
						sqlCommand.CommandText = "Insert into POS_TAXCODE(TaxCode,TaxName,TaxType,Status,Prnord) values('NT','TAX FREE','4','A',0)";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "insert into POS_Taxstru(Taxstrucode,taxstruName,taxtype,status)values('NT','NT','N','A')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_taxstrutrn(taxstrucode,taxsrno,taxcode,CalcType,factor,TaxOn,taxNo,Calculatedon,base)values('NT',1,'NT','E',0,'Disc','','',0)";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					// The unit and conversion seeding here matches the first branch, date stamps
					// included.
					sqlCommand.CommandText = "select * from POS_UOM_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('KG','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('GM','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('PC','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('LTR','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('ML','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('KG','GM',1,1000,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('GM','KG',1000,1,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('LTR','ML',1,1000,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('ML','LTR',1000,1,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
				}
				else
				{
					// Any other operation type seeds three outlets instead of one, all for the
					// same property: REST with POS_TYP 0, TA with 2 and HD with 4, each written by
					// its own insert.
					sqlCommand.CommandText = "select * from POS_POS_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
					}
					else
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						// If the second or third outlet insert fails, the outlets already written
						// stay. The next run then sees a non-empty table, so the missing outlets
						// are not added then.
						sqlCommand.CommandText = "Insert into POS_POS_MST(Property_ID,POS_CODE,POS_DESC,Bill_Format,Order_Format,Bill_After,Order_After,CST,LST,POS_TYP,Header,Footer,Status,Order_Before,Bill_Before,Barcode,Company_Card,UPD_Date) values(" + global::Restaurant.global.objmain.Get_PropertyId() + ",'REST','RESTAURANT',1,1,0,0,'','',0,'','','A',0,0,0,0,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_POS_MST(Property_ID,POS_CODE,POS_DESC,Bill_Format,Order_Format,Bill_After,Order_After,CST,LST,POS_TYP,Header,Footer,Status,Order_Before,Bill_Before,Barcode,Company_Card,UPD_Date) values(" + global::Restaurant.global.objmain.Get_PropertyId() + ",'TA','TAKE AWAY',1,1,0,0,'','',2,'','','A',0,0,0,0,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_POS_MST(Property_ID,POS_CODE,POS_DESC,Bill_Format,Order_Format,Bill_After,Order_After,CST,LST,POS_TYP,Header,Footer,Status,Order_Before,Bill_Before,Barcode,Company_Card,UPD_Date) values(" + global::Restaurant.global.objmain.Get_PropertyId() + ",'HD','HOME DELIVERY',1,1,0,0,'','',4,'','','A',0,0,0,0,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					sqlCommand.CommandText = "select * from POS_KIT_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						// The kitchen here is named 'KITCHEN' and carries UPD_Date, unlike the
						// 'GENERAL' kitchens of the other branches.
						sqlCommand.CommandText = "Insert into POS_KIT_MST(KIT_DESC,Remark,Status,UPD_Date) values('KITCHEN','','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					sqlCommand.CommandText = "select * from POS_GROUP_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						// Two groups, FOOD and BEVERAGE, take the place of the single GENERAL
						// group seeded by the other branches. Both go in only when the group table
						// was empty.
						sqlCommand.CommandText = "Insert into POS_Group_Mst(Grp_Code,Grp_Desc,Remark,Status,UPD_Date) values('FOOD','FOOD','','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_Group_Mst(Grp_Code,Grp_Desc,Remark,Status,UPD_Date) values('BEVERAGE','BEVERAGE','','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					sqlCommand.CommandText = "select * from POS_TAXCODE";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						// This tax code insert carries UPD_DATE, as in the first branch, but has
						// no IS_Manual column.
						sqlCommand.CommandText = "Insert into POS_TAXCODE(TaxCode,TaxName,TaxType,Status,Prnord,UPD_DATE) values('NT','TAX FREE','4','A',0,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "insert into POS_Taxstru(Taxstrucode,taxstruName,taxtype,status,UPD_DATE)values('NT','NT','N','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_taxstrutrn(taxstrucode,taxsrno,taxcode,CalcType,factor,TaxOn,taxNo,Calculatedon,base,UPD_DATE)values('NT',1,'NT','E',0,'Disc','','',0,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
					// The unit and conversion rows are the same six-plus-four set as in both other
					// branches.
					sqlCommand.CommandText = "select * from POS_UOM_MST";
					sqlCommand.Connection = global::Restaurant.global.conn;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (!sqlDataReader.Read())
					{
						sqlDataReader.Dispose();
						sqlCommand.Dispose();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('KG','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('GM','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('PC','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('LTR','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_UOM_MST(UOM_DESC,Status,UPD_DATE) values('ML','A','" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('KG','GM',1,1000,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('GM','KG',1000,1,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('LTR','ML',1,1000,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
						sqlCommand.CommandText = "Insert into POS_CUR_CONVERSION(From_CUR,TO_CUR,From_R,TO_R,Flag) values('ML','LTR',1000,1,'U')";
						sqlCommand.Connection = global::Restaurant.global.conn;
						sqlCommand.ExecuteNonQuery();
					}
					sqlDataReader.Dispose();
					sqlCommand.Dispose();
				}
			}
			catch (Exception ex)
			{
				// A failing statement ends the seeding at that point, and only the exception's
				// message is shown. Control then returns to Load, whose finally stops the progress
				// worker.
				MessageBox.Show(ex.Message, "Error");
			}
		}

		public void exitToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing and then FormClosed, and FormClosed closes the connection
			// and exits the application.
			Close();
		}

		private void mdipos_Paint(object sender, PaintEventArgs e)
		{
		}

		private void reprintBillToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void toolStripStatusLabel1_Click(object sender, EventArgs e)
		{
		}

		private void Progressthread()
		{
			// Polls the flag every 200 ms and advances the bar once per pass, so a seeding that
			// takes one second gives about five increments.
			while (!threadresponse)
			{
				Thread.Sleep(200);
				// Both incProgressBar and the CancelProgressBar call after the loop run on this
				// worker thread, not on the UI thread.
				global::Restaurant.global.objmain.incProgressBar();
			}
			// Reached once after the flag turns true, and ends the bar.
			global::Restaurant.global.objmain.CancelProgressBar();
		}

		private void mdipos_Activated(object sender, EventArgs e)
		{
			// Both dates are reduced to year, month and day text before the comparison, so only a
			// change of calendar day counts, not the time of day. timer1 runs only while objmain's
			// working date and the clock's date differ, for example after midnight passes with the
			// working day unchanged.
			if (global::Restaurant.global.objmain.Get_SYSDATE().ToString("yyyy/MM/dd") != DateTime.Now.ToString("yyyy/MM/dd"))
			{
				timer1.Enabled = true;
			}
			else
			{
				timer1.Enabled = false;
			}
			// The resize is redone on every activation, not only at load.
			global::Restaurant.global.ResizeAll(this);
		}

		private void mdipos_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\u001b')
			{
				DialogResult dialogResult = MessageBox.Show("Sure to Exit", "Exit", MessageBoxButtons.YesNo);
				if (dialogResult == DialogResult.Yes)
				{
					// The form is looked up by its Name in Application.OpenForms. Closing it leads
					// into the FormClosed shutdown path.
					mdipos mdipos = (mdipos)Application.OpenForms["mdipos"];
					mdipos.Close();
				}
			}
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
		}

		private void miscelleneousToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void mdipos_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Shutdown runs in this order: the shared connection is closed, then the progress
			// worker is aborted, then the application exits.
			global::Restaurant.global.ConnectionClose();
			td.Abort();
			Application.Exit();
		}

		private void mdipos_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stopping timer1 here keeps it from firing while the window is being torn down.
			timer1.Enabled = false;
		}

		private void btnuserrole_Click(object sender, EventArgs e)
		{
			// Only the user whose admin name equals this fixed string may open the role screen.
			// The == comparison on strings is exact and case-sensitive.
			if (global::Restaurant.global.objmain.GetUserAdmin() == "VELRITOR")
			{
				frmuserRole frmuserRole = new frmuserRole();
				frmuserRole.ShowDialog();
			}
			else
			{
				MessageBox.Show("Not Authorized", "User Right");
			}
		}

		private void btnsetting_Click(object sender, EventArgs e)
		{
			// Uses the same fixed-name check as the role button. The settings dialog is handed the
			// main window obtained from Get_Mdipos.
			if (global::Restaurant.global.objmain.GetUserAdmin() == "VELRITOR")
			{
				global::Restaurant.global.objmain.ShowConfig(global::Restaurant.global.objmain.Get_Mdipos());
			}
			else
			{
				MessageBox.Show("Not Authorized", "User Right");
			}
		}

		private void btntools_Click(object sender, EventArgs e)
		{
			// Uses the same fixed-name gate as the role and settings buttons.
			if (global::Restaurant.global.objmain.GetUserAdmin() == "VELRITOR")
			{
				frmmiscTools frmmiscTools = new frmmiscTools();
				frmmiscTools.ShowDialog();
			}
			else
			{
				MessageBox.Show("Not Authorized", "User Right");
			}
		}

		private void btnexit_Click(object sender, EventArgs e)
		{
			// Repeats the shutdown steps of mdipos_FormClosed directly, without closing the form
			// first.
			global::Restaurant.global.ConnectionClose();
			td.Abort();
			Application.Exit();
		}

		private void tabpos_Click(object sender, EventArgs e)
		{
		}

		private void btnkitchen_Click(object sender, EventArgs e)
		{
			frmKitchenMaster frmKitchenMaster = new frmKitchenMaster();
			frmKitchenMaster.ShowDialog();
		}

		private void btncategory_Click(object sender, EventArgs e)
		{
			frmGroupMaster frmGroupMaster = new frmGroupMaster();
			frmGroupMaster.ShowDialog();
		}

		private void btnsubcategory_Click(object sender, EventArgs e)
		{
			fmCategoryMaster fmCategoryMaster = new fmCategoryMaster();
			fmCategoryMaster.ShowDialog();
		}

		private void btnitemmaster_Click(object sender, EventArgs e)
		{
			frmItemMasterDetail frmItemMasterDetail = new frmItemMasterDetail();
			frmItemMasterDetail.ShowDialog();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			frmOutletmaster frmOutletmaster = new frmOutletmaster();
			frmOutletmaster.ShowDialog();
		}

		private void btntablemaster_Click(object sender, EventArgs e)
		{
			frmtableMaster frmtableMaster = new frmtableMaster();
			frmtableMaster.ShowDialog();
		}

		private void btntaxcode_Click(object sender, EventArgs e)
		{
			// Tax codes, tax structures, the online master, settlement modes, geography and units
			// are opened through objmain rather than being built in this class.
			global::Restaurant.global.objmain.ShowTaxCodeMaster();
		}

		private void btntaxtemplate_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.ShowTaxStructureMaster("S");
		}

		private void btnguest_Click(object sender, EventArgs e)
		{
			frmGuestMaster frmGuestMaster = new frmGuestMaster();
			frmGuestMaster.ShowDialog();
		}

		private void btnnc_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.showOnlineMaster("CM");
		}

		private void btncardcategory_Click(object sender, EventArgs e)
		{
			frmCardMaster frmCardMaster = new frmCardMaster();
			frmCardMaster.ShowDialog();
		}

		private void btnpaymentmode_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.showSettlementMaster();
		}

		private void btnbilldiscount_Click(object sender, EventArgs e)
		{
			frmdiscountmaster frmdiscountmaster = new frmdiscountmaster();
			frmdiscountmaster.ShowDialog();
		}

		private void btnitemdiscount_Click(object sender, EventArgs e)
		{
		}

		private void btncitycountry_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.showGeography();
		}

		private void btnunit_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.showUnitofMeasurement();
		}

		private void btnkotbill_Click(object sender, EventArgs e)
		{
			frmOrderBillMaster frmOrderBillMaster = new frmOrderBillMaster();
			frmOrderBillMaster.ShowDialog();
		}

		private void btnchangedate_Click(object sender, EventArgs e)
		{
			// The fixed admin name, or the 'DE' right as read by Get_UserRight, lets the user
			// straight through. Otherwise CheckUserPermission is called with the same codes, and
			// its answer replaces g_strCurrentUID. An empty answer cancels, and any other answer
			// lets the dialog open.
			if (global::Restaurant.global.objmain.GetUserAdmin() != "VELRITOR" && !global::Restaurant.global.objmain.Get_UserRight(global::Restaurant.global.objmain.GetUID(), "DE", "S", "AD"))
			{
				// g_strCurrentUID is overwritten even when the result is empty, so after a refusal
				// it holds an empty string.
				global::Restaurant.global.g_strCurrentUID = global::Restaurant.global.CheckUserPermission("S", "DE", "AD");
				if (global::Restaurant.global.g_strCurrentUID == "")
				{
					return;
				}
			}
			frmchangedate frmchangedate = new frmchangedate();
			frmchangedate.ShowDialog();
		}

		private void btnitemsearch_Click(object sender, EventArgs e)
		{
			frmSearchItem frmSearchItem = new frmSearchItem();
			frmSearchItem.ShowDialog();
		}

		private void btntabeview_Click(object sender, EventArgs e)
		{
			frmTableStatus frmTableStatus = new frmTableStatus();
			frmTableStatus.ShowDialog();
		}

		private void btnsaleview_Click(object sender, EventArgs e)
		{
			frmSaleView frmSaleView = new frmSaleView();
			frmSaleView.ShowDialog();
		}

		private void btnkotreprint_Click(object sender, EventArgs e)
		{
			// Uses the same gate as the date change, with right code 'OR'.
			if (global::Restaurant.global.objmain.GetUserAdmin() != "VELRITOR" && !global::Restaurant.global.objmain.Get_UserRight(global::Restaurant.global.objmain.GetUID(), "OR", "S", "AD"))
			{
				global::Restaurant.global.g_strCurrentUID = global::Restaurant.global.CheckUserPermission("S", "OR", "AD");
				if (global::Restaurant.global.g_strCurrentUID == "")
				{
					return;
				}
			}
			frmBillReprint frmBillReprint = new frmBillReprint();
			// KOT reprint and bill reprint open the same form class. In this code they differ only
			// by the caption set before showing.
			frmBillReprint.Text = "KOT Reprint";
			frmBillReprint.ShowDialog();
		}

		private void btnbillreprint_Click(object sender, EventArgs e)
		{
			// Uses the same gate as the date change, with right code 'BR'.
			if (global::Restaurant.global.objmain.GetUserAdmin() != "VELRITOR" && !global::Restaurant.global.objmain.Get_UserRight(global::Restaurant.global.objmain.GetUID(), "BR", "S", "AD"))
			{
				global::Restaurant.global.g_strCurrentUID = global::Restaurant.global.CheckUserPermission("S", "BR", "AD");
				if (global::Restaurant.global.g_strCurrentUID == "")
				{
					return;
				}
			}
			frmBillReprint frmBillReprint = new frmBillReprint();
			frmBillReprint.Text = "Bill Reprint";
			frmBillReprint.ShowDialog();
		}

		private void btnsalereport_Click(object sender, EventArgs e)
		{
			frmSalesReport frmSalesReport = new frmSalesReport();
			frmSalesReport.ShowDialog();
		}

		private void btnpaymentcoll_Click(object sender, EventArgs e)
		{
			Restaurant.Reports.frmCollectionReport frmCollectionReport = new Restaurant.Reports.frmCollectionReport();
			frmCollectionReport.ShowDialog();
		}

		private void btntaxreport_Click(object sender, EventArgs e)
		{
			Restaurant.Reports.frmTaxCollectionReport frmTaxCollectionReport = new Restaurant.Reports.frmTaxCollectionReport();
			frmTaxCollectionReport.ShowDialog();
		}

		private void btnsalesummary_Click(object sender, EventArgs e)
		{
			Restaurant.Reports.frmSaleSummary frmSaleSummary = new Restaurant.Reports.frmSaleSummary();
			frmSaleSummary.ShowDialog();
		}

		private void btncashiersale_Click(object sender, EventArgs e)
		{
			Restaurant.Reports.frmCashierStewardReport frmCashierStewardReport = new Restaurant.Reports.frmCashierStewardReport();
			// The cashier and steward reports share one form class and are told apart here only by
			// the caption.
			frmCashierStewardReport.Text = "User Wise Sale Report";
			frmCashierStewardReport.ShowDialog();
		}

		private void btnstewardwisesale_Click(object sender, EventArgs e)
		{
			Restaurant.Reports.frmCashierStewardReport frmCashierStewardReport = new Restaurant.Reports.frmCashierStewardReport();
			frmCashierStewardReport.Text = "Steward Wise Sale Report";
			frmCashierStewardReport.ShowDialog();
		}

		private void btnitemsale_Click(object sender, EventArgs e)
		{
			Restaurant.Reports.frmItemSalesReport frmItemSalesReport = new Restaurant.Reports.frmItemSalesReport();
			// ReportFlag is set on the instance before ShowDialog. It is 'I' here, 'T' for
			// item-wise tax and 'M' for item profit.
			frmItemSalesReport.ReportFlag = "I";
			frmItemSalesReport.ShowDialog();
		}

		private void btnitemstatics_Click(object sender, EventArgs e)
		{
			Restaurant.Reports.frmStatisticsreport frmStatisticsreport = new Restaurant.Reports.frmStatisticsreport();
			frmStatisticsreport.ShowDialog();
		}

		private void btnitemwisetax_Click(object sender, EventArgs e)
		{
			Restaurant.Reports.frmItemSalesReport frmItemSalesReport = new Restaurant.Reports.frmItemSalesReport();
			frmItemSalesReport.ReportFlag = "T";
			frmItemSalesReport.ShowDialog();
		}

		private void btnitemprofit_Click(object sender, EventArgs e)
		{
			Restaurant.Reports.frmItemSalesReport frmItemSalesReport = new Restaurant.Reports.frmItemSalesReport();
			frmItemSalesReport.ReportFlag = "M";
			frmItemSalesReport.ShowDialog();
		}

		private void btnitemusage_Click(object sender, EventArgs e)
		{
			Restaurant.Reports.frmitemwherebilled frmitemwherebilled = new Restaurant.Reports.frmitemwherebilled();
			frmitemwherebilled.ShowDialog();
		}

		private void btnncreport_Click(object sender, EventArgs e)
		{
			// The miscellaneous report form's flag is stored on objmain rather than on the form,
			// so it is set before the form is built. Each button below sets its own code in the
			// same way.
			global::Restaurant.global.objmain.Set_reportflag("COMP");
			Restaurant.Reports.frmmiscellaneousreport frmmiscellaneousreport = new Restaurant.Reports.frmmiscellaneousreport();
			frmmiscellaneousreport.ShowDialog();
		}

		private void btnmodificationkot_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.Set_reportflag("ORDMOD");
			Restaurant.Reports.frmmiscellaneousreport frmmiscellaneousreport = new Restaurant.Reports.frmmiscellaneousreport();
			frmmiscellaneousreport.ShowDialog();
		}

		private void btnvoidkot_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.Set_reportflag("ORDCAN");
			Restaurant.Reports.frmmiscellaneousreport frmmiscellaneousreport = new Restaurant.Reports.frmmiscellaneousreport();
			frmmiscellaneousreport.ShowDialog();
		}

		private void btntabletransfer_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.Set_reportflag("TBLTR");
			Restaurant.Reports.frmmiscellaneousreport frmmiscellaneousreport = new Restaurant.Reports.frmmiscellaneousreport();
			frmmiscellaneousreport.ShowDialog();
		}

		private void btnunbilledkot_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.Set_reportflag("ORDPEN");
			Restaurant.Reports.frmmiscellaneousreport frmmiscellaneousreport = new Restaurant.Reports.frmmiscellaneousreport();
			frmmiscellaneousreport.ShowDialog();
		}

		private void btnkotregister_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.Set_reportflag("ORDREG");
			Restaurant.Reports.frmmiscellaneousreport frmmiscellaneousreport = new Restaurant.Reports.frmmiscellaneousreport();
			frmmiscellaneousreport.ShowDialog();
		}

		private void btnbillchecklist_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.Set_reportflag("BLCHK");
			Restaurant.Reports.frmmiscellaneousreport frmmiscellaneousreport = new Restaurant.Reports.frmmiscellaneousreport();
			frmmiscellaneousreport.ShowDialog();
		}

		private void billmodificationreport_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.Set_reportflag("BILLMOD");
			Restaurant.Reports.frmmiscellaneousreport frmmiscellaneousreport = new Restaurant.Reports.frmmiscellaneousreport();
			frmmiscellaneousreport.ShowDialog();
		}

		private void btnvoidbill_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.Set_reportflag("BILLCAN");
			Restaurant.Reports.frmmiscellaneousreport frmmiscellaneousreport = new Restaurant.Reports.frmmiscellaneousreport();
			frmmiscellaneousreport.ShowDialog();
		}

		private void btnpendingbill_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.Set_reportflag("BILLPEN");
			Restaurant.Reports.frmmiscellaneousreport frmmiscellaneousreport = new Restaurant.Reports.frmmiscellaneousreport();
			frmmiscellaneousreport.ShowDialog();
		}

		private void btndiscountreport_Click(object sender, EventArgs e)
		{
			global::Restaurant.global.objmain.Set_reportflag("DISBILL");
			Restaurant.Reports.frmmiscellaneousreport frmmiscellaneousreport = new Restaurant.Reports.frmmiscellaneousreport();
			frmmiscellaneousreport.ShowDialog();
		}

		private void btntablewisekot_Click(object sender, EventArgs e)
		{
			// The table-wise KOT report opens without any flag being set beforehand.
			Restaurant.Reports.frmtableWiseKOTreportcs frmtableWiseKOTreportcs = new Restaurant.Reports.frmtableWiseKOTreportcs();
			frmtableWiseKOTreportcs.ShowDialog();
		}
	}
}
