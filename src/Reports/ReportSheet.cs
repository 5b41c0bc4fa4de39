using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiniExcelLibs;

namespace Restaurant.Reports
{
    /// <summary>A report's rows as a spreadsheet (.xlsx in the temp folder), opened where the machine can.</summary>
    static class ReportSheet
    {
        /// <summary>Opens a written sheet with the machine's opener (xdg-open on Linux), else says where it is.</summary>
        internal static Action<string> Open = path =>
        {
            try { if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + path + "\""); else Process.Start(path); }
            catch { MessageBox.Show("Saved to " + path, "Excel"); }
        };

        /// <summary>Writes the header and details lines, then the columns given as "Caption=Column" (or "Column") with their rows, and opens the file.</summary>
        internal static string Write(string name, string header, string details, DataTable table, params string[] columns)
        {
            var sheet = new DataTable();
            foreach (string c in columns) sheet.Columns.Add(c, typeof(object));
            sheet.Rows.Add(header);
            sheet.Rows.Add(details);
            sheet.Rows.Add(columns.Select(c => (object)c.Split('=')[0]).ToArray());
            foreach (DataRow dr in table.Rows) sheet.Rows.Add(columns.Select(c => dr[c.Split('=').Last()]).ToArray());
            string path = Path.Combine(Path.GetTempPath(), name + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".xlsx");
            MiniExcel.SaveAs(path, sheet, printHeader: false, overwriteFile: true);
            Open(path);
            return path;
        }
    }
}
