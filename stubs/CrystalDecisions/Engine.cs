// Stand-in for the Crystal Reports engine and viewer (CrystalDecisions.CrystalReports.Engine), which cannot
// be had here. Holds only the members the program calls. It cannot read or render a .rpt layout: a report
// keeps what it is given (data tables, formula texts, subreport data, logon details, selection formula)
// so that CrystalReportViewer can show it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class EngineException : Exception
    {
        public EngineException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class LoadSaveReportException : EngineException
    {
        public LoadSaveReportException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class ReportDocument : IDisposable
    {
        string name;

        public ReportDocument() { Reset(); }

        /// <summary>Full path given to Load; "" for a typed report or a subreport.</summary>
        public string FileName { get; private set; } = "";
        public bool IsLoaded { get; private set; }
        public bool IsSubreport { get; internal set; }
        public virtual string Name
        {
            get => name ?? (FileName.Length > 0 ? Path.GetFileNameWithoutExtension(FileName) : GetType().Name);
            internal set => name = value;
        }
        public string RecordSelectionFormula { get; set; } = "";
        public DataDefinition DataDefinition { get; private set; }
        public Database Database { get; private set; }
        public Subreports Subreports { get; private set; }

        void Reset()
        {
            DataDefinition = new DataDefinition();
            Database = new Database();
            Subreports = new Subreports();
            RecordSelectionFormula = "";
        }

        /// <summary>Like the engine, fails when the layout file is missing; otherwise remembers the path
        /// and starts from an empty report (formulas, subreports and data are made as the program sets them).</summary>
        public void Load(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                throw new LoadSaveReportException("Load report failed. Invalid report file path: " + filename);
            Reset();
            FileName = Path.GetFullPath(filename);
            IsLoaded = true;
        }

        /// <summary>Every table of the DataSet becomes one report table (a copy, as the engine reads the data when given).</summary>
        public void SetDataSource(DataSet dataSet)
        {
            if (dataSet == null) throw new ArgumentNullException(nameof(dataSet));
            Database.Tables.Replace(dataSet.Tables.Cast<DataTable>());
        }

        /// <summary>The DataTable becomes the report's only table.</summary>
        public void SetDataSource(DataTable dataTable)
        {
            if (dataTable == null) throw new ArgumentNullException(nameof(dataTable));
            Database.Tables.Replace(new[] { dataTable });
        }

        public void Close()
        {
            Reset();
            FileName = "";
            IsLoaded = false;
        }

        public void Dispose() => Close();
    }

    /// <summary>Base of the typed report classes that Visual Studio generates from an embedded .rpt.</summary>
    public class ReportClass : ReportDocument
    {
        string resourceName, fullResourceName;

        public virtual string ResourceName
        {
            get => resourceName ?? GetType().Name + ".rpt";
            set => resourceName = value;
        }
        public virtual string FullResourceName
        {
            get => fullResourceName ?? GetType().FullName + ".rpt";
            set => fullResourceName = value;
        }
        public virtual bool NewGenerator { get; set; } = true;
    }

    /// <summary>
    /// The stand-in cannot read which subreports a layout holds, so a subreport is made on first access:
    /// Subreports[i] makes any missing slots up to i, named "Subreport0".."Subreport{i}";
    /// Subreports["x"] returns the subreport of that name (ignoring case, as Crystal does) or adds one at the end.
    /// </summary>
    public class Subreports : IEnumerable<ReportDocument>
    {
        readonly List<ReportDocument> items = new List<ReportDocument>();

        public int Count => items.Count;

        public ReportDocument this[int index]
        {
            get
            {
                if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
                while (items.Count <= index) Add("Subreport" + items.Count);
                return items[index];
            }
        }

        public ReportDocument this[string name]
        {
            get => items.FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase)) ?? Add(name);
        }

        ReportDocument Add(string name)
        {
            var r = new ReportDocument { Name = name, IsSubreport = true };
            items.Add(r);
            return r;
        }

        public IEnumerator<ReportDocument> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DataDefinition
    {
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }

    /// <summary>
    /// Real layouts define their formulas in the .rpt, which the stand-in cannot read: indexing by a name
    /// not yet present creates that formula (with empty text) instead of throwing. Names ignore case.
    /// </summary>
    public class FormulaFieldDefinitions : IEnumerable<FormulaFieldDefinition>
    {
        readonly List<FormulaFieldDefinition> items = new List<FormulaFieldDefinition>();

        public int Count => items.Count;
        public FormulaFieldDefinition this[int index] => items[index];

        public FormulaFieldDefinition this[string name]
        {
            get
            {
                var f = items.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (f == null) items.Add(f = new FormulaFieldDefinition(name));
                return f;
            }
        }

        public IEnumerator<FormulaFieldDefinition> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class FormulaFieldDefinition
    {
        internal FormulaFieldDefinition(string name) { Name = name; }

        public string Name { get; }
        public string FormulaName => "{@" + Name + "}";
        /// <summary>The formula text, a Crystal expression such as 'Sales from ...' (quoted string literal).</summary>
        public string Text { get; set; } = "";
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class Tables : IEnumerable<Table>
    {
        readonly List<Table> items = new List<Table>();

        public int Count => items.Count;
        public Table this[int index] => items[index];
        public Table this[string name] =>
            items.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase))
            ?? throw new IndexOutOfRangeException("No table named " + name);

        internal void Replace(IEnumerable<DataTable> tables)
        {
            items.Clear();
            foreach (var dt in tables) items.Add(new Table(dt.Copy()));
        }

        internal void Clear() => items.Clear();

        public IEnumerator<Table> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>One table of a report: the data it was given, and the logon applied to it.</summary>
    public class Table
    {
        TableLogOnInfo logOn;

        internal Table(DataTable data)
        {
            Data = data;
            logOn = new TableLogOnInfo { TableName = data.TableName };
        }

        /// <summary>The rows the program handed over (stand-in only; the viewer and tests read it).</summary>
        internal DataTable Data { get; }

        public string Name => Data.TableName;
        public TableLogOnInfo LogOnInfo => logOn.Clone();
        public void ApplyLogOnInfo(TableLogOnInfo info)
        {
            if (info == null) throw new ArgumentNullException(nameof(info));
            logOn = info.Clone();
        }
    }
}
