using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using Restaurant.Reports;

namespace Restaurant
{
    /// <summary>
    /// Prints a KOT (kitchen order ticket) as raw ESC/POS text to the kitchen printers, through
    /// the same spooler path as the receipt printer report (frmReceiptPrinterReport.Print).
    ///
    /// Printer rule (POS_Printer has only Flag, MachineName, Printer): bills go to the rows with
    /// Flag 'B' for this machine. A KOT goes, per kitchen, to the rows for this machine with
    /// Flag 'K' followed by the kitchen's id (POS_ITEM_MST.KITID = POS_KIT_MST.ID, e.g. 'K1');
    /// a kitchen with no such row uses the rows with plain Flag 'K' (the machine's general KOT
    /// printer). Each kitchen gets a ticket holding only its own items.
    /// </summary>
    public class OrderPrint
    {
        /// <summary>Characters per printed line; the receipt report's rules are 42 dashes.</summary>
        internal const int LineWidth = 42;

        static readonly string Rule = new string('-', LineWidth);

        /// <summary>
        /// Prints ticket <paramref name="orderNo"/> of outlet <paramref name="pos"/> (POS_POS_MST.ID)
        /// on business date <paramref name="dt"/>. <paramref name="reprint"/> marks a copy of a
        /// ticket already sent to the kitchen ("DUPLICATE" on the slip); the order cancellation
        /// passes false, as its slip is a new message to the kitchen. <paramref name="flag"/> "C"
        /// prints the ticket as cancelled, with every line; any other flag prints a normal KOT
        /// without the lines whose STS is 'C'. Returns true when at least one printer took the
        /// ticket. Failures are written to the error log and never thrown, so the caller's
        /// work (the cancellation is already saved) carries on.
        /// </summary>
        public bool PrintOrder(DateTime dt, string pos, string orderNo, bool reprint, string flag)
        {
            bool printed = false;
            try
            {
                bool cancelled = string.Equals(flag, "C", StringComparison.OrdinalIgnoreCase);
                DataRow order;
                DataTable items;
                if (!LoadOrder(dt, pos, orderNo, out order, out items))
                {
                    global.InsertErrorLog("KOTPRINT", "KOT " + orderNo + " of POS " + pos + " on " + dt.ToString("dd/MM/yyyy") + " not found");
                    return false;
                }
                string outlet = Scalar("select POS_DESC from POS_POS_MST where ID=@pos", new SqlParameter("@pos", PosParam(pos)));
                string stwCode = Text(order["Stw"]);
                string steward = stwCode == "" ? "" : Scalar("select Name from POS_EMP_MST where UserID=@uid", new SqlParameter("@uid", stwCode));
                if (steward == "") steward = stwCode;
                string machine = Convert.ToString(global.objmain.Get_MachineName()) ?? "";

                // Kitchens in the order the lines first name them.
                var kitchens = new List<string>();
                var lines = new Dictionary<string, List<KotLine>>();
                var kitchenNames = new Dictionary<string, string>();
                foreach (DataRow dr in items.Rows)
                {
                    if (!cancelled && Text(dr["STS"]).Equals("C", StringComparison.OrdinalIgnoreCase))
                        continue;
                    string kit = Text(dr["KITID"]);
                    if (!lines.ContainsKey(kit))
                    {
                        kitchens.Add(kit);
                        lines[kit] = new List<KotLine>();
                        kitchenNames[kit] = Text(dr["KIT_DESC"]);
                    }
                    string name = Text(dr["Item_Desc"]);
                    if (Truthy(dr["Item_Open"]))
                    {
                        string open = Scalar("select Item_Desc from POS_Item_Deviation where POSID=@pos and DT>=@dt and DT<@next and Order_No=@ord and ItemID=@item and S_No=@sno",
                            new SqlParameter("@pos", PosParam(pos)), DateParam("@dt", dt.Date), DateParam("@next", dt.Date.AddDays(1)),
                            new SqlParameter("@ord", orderNo), new SqlParameter("@item", dr["ITEMID"]), new SqlParameter("@sno", dr["S_NO"]));
                        if (open != "") name = open;
                    }
                    lines[kit].Add(new KotLine { Qty = ToDouble(dr["ITEM_QTY"]), Item = name, Remark = Text(dr["ITEM_REMARK"]) });
                }

                DateTime kotTime;
                if (order["Time"] is DateTime t) kotTime = t;
                else if (!DateTime.TryParse(Text(order["Time"]), CultureInfo.InvariantCulture, DateTimeStyles.None, out kotTime)) kotTime = DateTime.Now;
                foreach (string kit in kitchens)
                {
                    var ticket = new KotTicket
                    {
                        Outlet = outlet,
                        OrderNo = orderNo,
                        Table = Text(order["Tbl"]),
                        Room = Text(order["Room"]),
                        Pax = Text(order["Pax"]),
                        Steward = steward,
                        Kitchen = kitchenNames[kit],
                        Date = dt,
                        Time = kotTime,
                        Cancelled = cancelled,
                        Reprint = reprint,
                        Reason = cancelled ? Text(order["Remark"]) : "",
                        PrintedAt = DateTime.Now,
                        Lines = lines[kit],
                    };
                    byte[] bytes = PrinterBytes(FormatKot(ticket));
                    foreach (string printer in KitchenPrinters(machine, kit))
                    {
                        try
                        {
                            frmReceiptPrinterReport.Print(printer, bytes);
                            printed = true;
                        }
                        catch (Exception ex)
                        {
                            // One printer failing does not stop the others.
                            global.InsertErrorLog("KOTPRINT", printer + ": " + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                global.InsertErrorLog("KOTPRINT", ex.Message);
            }
            return printed;
        }

        internal sealed class KotLine
        {
            public double Qty;
            public string Item;
            public string Remark;
        }

        internal sealed class KotTicket
        {
            public string Outlet, OrderNo, Table, Room, Pax, Steward, Kitchen, Reason;
            public DateTime Date, Time, PrintedAt;
            public bool Cancelled, Reprint;
            public List<KotLine> Lines = new List<KotLine>();
        }

        /// <summary>
        /// The ticket text. The first lines (outlet, headings) are printed centred, the rest
        /// left-aligned; the two parts are separated by '\f' here and turned into ESC a 1 /
        /// ESC a 0 by <see cref="PrinterBytes"/>.
        /// </summary>
        internal static string FormatKot(KotTicket k)
        {
            var sb = new StringBuilder();
            if (k.Outlet != "") sb.Append(k.Outlet).Append('\n');
            sb.Append(k.Reprint ? "KOT - DUPLICATE" : "KOT").Append('\n');
            if (k.Cancelled) sb.Append("*** CANCELLED ***\n");
            sb.Append('\f');
            sb.Append(Rule).Append('\n');
            sb.Append(Pair("KOT No : " + k.OrderNo, "Table : " + k.Table));
            sb.Append(Pair("Date   : " + k.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), "Time  : " + k.Time.ToString("HH:mm", CultureInfo.InvariantCulture)));
            sb.Append(Pair("Steward: " + k.Steward, "Pax   : " + k.Pax));
            if (k.Room != "") sb.Append("Room   : ").Append(k.Room).Append('\n');
            if (k.Kitchen != "") sb.Append("Kitchen: ").Append(k.Kitchen).Append('\n');
            if (k.Cancelled && k.Reason != "") sb.Append("Reason : ").Append(k.Reason).Append('\n');
            sb.Append(Rule).Append('\n');
            sb.Append("Qty".PadRight(6)).Append("Item").Append('\n');
            sb.Append(Rule).Append('\n');
            foreach (KotLine l in k.Lines)
            {
                List<string> name = Wrap(l.Item, LineWidth - 6);
                for (int i = 0; i < name.Count; i++)
                    sb.Append(i == 0 ? l.Qty.ToString("0.###", CultureInfo.InvariantCulture).PadRight(6) : new string(' ', 6)).Append(name[i]).Append('\n');
                if (l.Remark != "")
                    foreach (string r in Wrap("* " + l.Remark, LineWidth - 6))
                        sb.Append(new string(' ', 6)).Append(r).Append('\n');
            }
            sb.Append(Rule).Append('\n');
            sb.Append("Printed: ").Append(k.PrintedAt.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture)).Append('\n');
            return sb.ToString();
        }

        /// <summary>
        /// The bytes sent to the printer, with the receipt report's ESC/POS commands: ESC @
        /// (initialise), ESC a 1 (centre) for the heading, ESC a 0 (left) for the body, then
        /// five line feeds and ESC i (cut), the text in UTF-8 as the report's BinaryWriter
        /// writes it. The report's trailing 0x42 0x03 are left out.
        /// </summary>
        internal static byte[] PrinterBytes(string kotText)
        {
            const char Esc = (char)27;
            string head = kotText, body = "";
            int cut = kotText.IndexOf('\f');
            if (cut >= 0) { head = kotText.Substring(0, cut); body = kotText.Substring(cut + 1); }
            string s = "" + Esc + '@' + Esc + 'a' + (char)1 + head + Esc + 'a' + (char)0 + body
                + "\n\n\n\n\n" + Esc + 'i';
            return new UTF8Encoding(false).GetBytes(s);
        }

        /// <summary>Printer names for one kitchen on this machine; see the class comment.</summary>
        static List<string> KitchenPrinters(string machine, string kitchenId)
        {
            var result = new List<string>();
            if (kitchenId != "")
                result = Column("select Printer from POS_Printer where MachineName=@MachineName and Flag=@Flag",
                    new SqlParameter("@MachineName", machine), new SqlParameter("@Flag", "K" + kitchenId));
            if (result.Count == 0)
                result = Column("select Printer from POS_Printer where MachineName=@MachineName and Flag=@Flag",
                    new SqlParameter("@MachineName", machine), new SqlParameter("@Flag", "K"));
            return result;
        }

        /// <summary>
        /// The ticket head and its lines: from POS_ORDER_TRN / POS_ITEM_TRN, the live tables of
        /// the current business date, or from the _HIS tables once the day has been closed.
        /// </summary>
        static bool LoadOrder(DateTime dt, string pos, string orderNo, out DataRow order, out DataTable items)
        {
            order = null;
            items = null;
            string[][] tables = { new[] { "POS_ORDER_TRN", "POS_ITEM_TRN" }, new[] { "POS_ORDER_TRN_HIS", "POS_ITEM_TRN_HIS" } };
            foreach (string[] t in tables)
            {
                DataTable head = Fill("select Tbl,Stw,Room,Pax,STS,Remark,Time from " + t[0] + " where POSID=@pos and DT>=@dt and DT<@next and ORDER_NO=@ord",
                    new SqlParameter("@pos", PosParam(pos)), DateParam("@dt", dt.Date), DateParam("@next", dt.Date.AddDays(1)), new SqlParameter("@ord", orderNo));
                if (head.Rows.Count == 0)
                    continue;
                order = head.Rows[0];
                items = Fill("select a.S_NO,a.ITEMID,a.ITEM_QTY,a.ITEM_REMARK,a.STS,b.Item_Desc,b.Item_Open,b.KITID,k.KIT_DESC from " + t[1] + " a inner join POS_ITEM_MST b on a.ITEMID=b.ID left outer join POS_KIT_MST k on b.KITID=k.ID where a.POSID=@pos and a.DT>=@dt and a.DT<@next and a.ORDER_NO=@ord order by a.S_NO,a.MAIN_ITEM",
                    new SqlParameter("@pos", PosParam(pos)), DateParam("@dt", dt.Date), DateParam("@next", dt.Date.AddDays(1)), new SqlParameter("@ord", orderNo));
                return true;
            }
            return false;
        }

        // The shared connection carries one open reader at a time, so every query is read whole.
        static DataTable Fill(string sql, params SqlParameter[] parameters)
        {
            using (var da = new SqlDataAdapter(sql, global.conn))
            {
                da.SelectCommand.Parameters.AddRange(parameters);
                var t = new DataTable();
                da.Fill(t);
                return t;
            }
        }

        static string Scalar(string sql, params SqlParameter[] parameters)
        {
            DataTable t = Fill(sql, parameters);
            return t.Rows.Count > 0 ? Text(t.Rows[0][0]) : "";
        }

        static List<string> Column(string sql, params SqlParameter[] parameters)
        {
            var list = new List<string>();
            foreach (DataRow r in Fill(sql, parameters).Rows)
                list.Add(Text(r[0]));
            return list;
        }

        static SqlParameter DateParam(string name, DateTime value)
        {
            return new SqlParameter(name, SqlDbType.DateTime) { Value = value };
        }

        // POS_POS_MST.ID and the POSID columns are int; the callers hold the id as a string.
        static object PosParam(string pos)
        {
            return int.TryParse(pos, out int id) ? (object)id : (pos ?? "");
        }

        static string Text(object v)
        {
            return v == null || v == DBNull.Value ? "" : Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
        }

        static double ToDouble(object v)
        {
            return v == null || v == DBNull.Value ? 0 : Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        static bool Truthy(object v)
        {
            if (v == null || v == DBNull.Value) return false;
            if (v is bool b) return b;
            string s = Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Two columns on one line: the left part padded to half the width.</summary>
        static string Pair(string left, string right)
        {
            int half = LineWidth / 2 + 3;
            return (left.Length < half ? left.PadRight(half) : left + " ") + right + "\n";
        }

        /// <summary>Splits text into lines of at most <paramref name="width"/> characters, at spaces where it can.</summary>
        static List<string> Wrap(string text, int width)
        {
            var result = new List<string>();
            string rest = (text ?? "").Trim();
            while (rest.Length > width)
            {
                int at = rest.LastIndexOf(' ', width);
                if (at <= 0) at = width;
                result.Add(rest.Substring(0, at).TrimEnd());
                rest = rest.Substring(at).TrimStart();
            }
            result.Add(rest);
            return result;
        }
    }
}
