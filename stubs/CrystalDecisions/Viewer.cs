// Stand-in for the Crystal Reports engine and viewer (CrystalDecisions.Windows.Forms), which cannot be had
// here. Holds only what the program needs: a control that shows what a ReportDocument was given. The first
// tab lists the report, its formula fields (name, text, value) and notes; then one read-only DataGridView per
// table of the report and of each subreport, each with a caption. Grids are named "grid:<report>/<table>"
// (e.g. "grid:Main/billregister", "grid:Subreport0/Table") so that tests can find them with Controls.Find.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill, Name = "tabs" };
        object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(tabs);
            Size = new Size(800, 600);
        }

        /// <summary>A ReportDocument, or the path of a report file (loaded as the engine would).</summary>
        public object ReportSource
        {
            get => reportSource;
            set
            {
                if (value is string path) { var d = new ReportDocument(); d.Load(path); value = d; }
                else if (value != null && !(value is ReportDocument))
                    throw new ArgumentException("ReportSource must be a ReportDocument or a report file path.");
                reportSource = value;
                RefreshReport();
            }
        }

        public void RefreshReport()
        {
            foreach (TabPage p in tabs.TabPages.Cast<TabPage>().ToList()) p.Dispose();
            tabs.TabPages.Clear();
            if (!(reportSource is ReportDocument doc)) return;

            var parts = new List<(string label, ReportDocument rep)> { ("Main", doc) };
            parts.AddRange(doc.Subreports.Select((s, i) => ("Subreport" + i + (s.Name == "Subreport" + i ? "" : " " + s.Name), s)));

            var info = new StringBuilder();
            info.AppendLine("Report: " + doc.Name + "  (" + doc.GetType().FullName + ")");
            if (doc.FileName.Length > 0) info.AppendLine("File: " + doc.FileName);
            if (doc is ReportClass rc) info.AppendLine("Resource: " + rc.FullResourceName);
            foreach (var (label, rep) in parts)
            {
                info.AppendLine(label + ": " + (rep.Database.Tables.Count == 0 ? "no data given"
                    : string.Join(", ", rep.Database.Tables.Select(t => t.Name + " (" + t.Data.Rows.Count + " rows)"))));
                if (rep.RecordSelectionFormula.Length > 0) info.AppendLine("  Record selection: " + rep.RecordSelectionFormula);
                foreach (var t in rep.Database.Tables)
                {
                    var c = t.LogOnInfo.ConnectionInfo;
                    if (c.ServerName.Length + c.DatabaseName.Length > 0)
                        info.AppendLine("  Logon " + t.Name + ": server " + c.ServerName + ", database " + c.DatabaseName + ", user " + c.UserID);
                }
            }

            var formulas = new System.Data.DataTable("Formulas");
            formulas.Columns.Add("Report"); formulas.Columns.Add("Name"); formulas.Columns.Add("Formula"); formulas.Columns.Add("Value");
            foreach (var (label, rep) in parts)
                foreach (var f in rep.DataDefinition.FormulaFields)
                    formulas.Rows.Add(label, f.Name, f.Text, Evaluate(f.Text));

            var first = new TabPage(doc.Name) { Name = "tab:Report" };
            first.Controls.Add(Grid(formulas, "grid:Formulas"));
            first.Controls.Add(new Label { Text = "Formula fields", Dock = DockStyle.Top, Height = 20, Font = new Font(Font, FontStyle.Bold) });
            first.Controls.Add(new TextBox
            {
                Name = "info", Text = info.ToString(), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both,
                WordWrap = false, Dock = DockStyle.Top, Height = 160, Font = new Font(FontFamily.GenericMonospace, 9f)
            });
            tabs.TabPages.Add(first);

            foreach (var (label, rep) in parts)
                foreach (var t in rep.Database.Tables)
                {
                    string caption = label + " / " + t.Name + " (" + t.Data.Rows.Count + " rows)";
                    var page = new TabPage(caption) { Name = "tab:" + label + "/" + t.Name };
                    page.Controls.Add(Grid(t.Data, "grid:" + label + "/" + t.Name));
                    page.Controls.Add(new Label { Text = caption, Dock = DockStyle.Top, Height = 20, Font = new Font(Font, FontStyle.Bold) });
                    tabs.TabPages.Add(page);
                }
        }

        static DataGridView Grid(System.Data.DataTable data, string name)
        {
            var g = new DataGridView
            {
                Name = name, Dock = DockStyle.Fill, DataSource = data, ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false
            };
            // Size columns to their contents once the grid is shown (Mono sizes only to the header otherwise).
            g.VisibleChanged += (s, e) => { if (g.Visible) g.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); };
            return g;
        }

        /// <summary>The value of a formula that is a plain string or number literal; other formulas are shown as text.</summary>
        static string Evaluate(string text)
        {
            var s = (text ?? "").Trim();
            var m = Regex.Match(s, "^'((?:[^']|'')*)'$");
            if (m.Success) return m.Groups[1].Value.Replace("''", "'");
            m = Regex.Match(s, "^\"((?:[^\"]|\"\")*)\"$");
            if (m.Success) return m.Groups[1].Value.Replace("\"\"", "\"");
            return s;
        }
    }
}
