// Stands in for SQL Server: a TDS listener that hands statements to SQLite.
// Engine.cs runs translated statements and stored procedures on one SQLite connection.
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

/// <summary>The TDS types results are sent as.</summary>
enum Kind { Int, BigInt, Float, Bit, Date, Text, LongText }

sealed class ResultSet
{
    public string[] Names;
    public Kind[] Kinds;
    public List<object[]> Rows = new();
}

/// <summary>Parameter and variable values (keys are lower-case @names) and their declared types.</summary>
sealed class Ctx
{
    public readonly Dictionary<string, object> Vals = new();
    public readonly Dictionary<string, string> Types = new();
    public bool InProc, Returned, NoCount;

    public void Set(string name, object v) => Vals[name] = Types.TryGetValue(name, out var t) ? Conv.Coerce(t, v) : v;
}

sealed class Engine : IDisposable
{
    readonly SqliteConnection db;

    /// <param name="cancelled">polled while a statement runs; true stops it (the client sent ATTENTION)</param>
    public Engine(string path, Func<bool> cancelled = null)
    {
        // A writer waits for another connection's transaction at most ~20 s, below SqlClient's 30 s command timeout.
        db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, DefaultTimeout = 15 }.ToString());
        db.Open();
        NonQuery("PRAGMA journal_mode=WAL; PRAGMA busy_timeout=5000;");
        if (cancelled != null) SQLitePCL.raw.sqlite3_progress_handler(db.Handle, 100000, _ => cancelled() ? 1 : 0, null);
        NonQuery("CREATE TABLE IF NOT EXISTS __procs (name TEXT PRIMARY KEY COLLATE NOCASE, src TEXT)");
        db.CreateFunction<object, object, object>("tsql_add", Conv.Add, true);
        db.CreateFunction<object, object>("tsql_len", s => s is string x ? x.TrimEnd(' ').Length : s is null or DBNull ? null : Conv.Str(s).Length, true);
        db.CreateFunction<object, object, object>("tsql_charindex", (a, b) => Conv.CharIndex(a, b, 1), true);
        db.CreateFunction<object, object, object, object>("tsql_charindex", (a, b, s) => Conv.CharIndex(a, b, Convert.ToInt32(s)), true);
        db.CreateFunction<object, object>("tsql_year", v => Conv.TryDate(v, out var d) ? d.Year : null, true);
        db.CreateFunction<object, object>("tsql_month", v => Conv.TryDate(v, out var d) ? d.Month : null, true);
        db.CreateFunction<object, object>("tsql_day", v => Conv.TryDate(v, out var d) ? d.Day : null, true);
        db.CreateFunction<object, object, object>("tsql_date", (v, dateOnly) => Conv.TryDate(v, out var d) ? TSql.Canon(Convert.ToInt32(dateOnly) == 1 ? d.Date : d) : null, true);
        db.CreateFunction<string, object, object, object>("tsql_datediff", Conv.DateDiff, true);
        db.CreateFunction<string, object, object, object>("tsql_dateadd", Conv.DateAdd, true);
    }

    public void Dispose() => db.Dispose();

    void NonQuery(string sql)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    public void Begin() => NonQuery("BEGIN IMMEDIATE");
    public void Commit() => NonQuery("COMMIT");

    /// <summary>Rolls back the open transaction, if there is one.</summary>
    public void Rollback()
    {
        if (SQLitePCL.raw.sqlite3_get_autocommit(db.Handle) == 0) NonQuery("ROLLBACK");
    }

    /// <summary>Runs a batch (or sp_executesql's statement); results go to w. Throws on the first failing statement.</summary>
    public void Batch(string sql, Ctx ctx, TokenWriter w)
    {
        foreach (var s in TSql.Split(TSql.Tokenize(sql)))
        {
            if (ctx.Returned) break;
            Statement(s, ctx, w);
        }
    }

    void Statement(List<Tok> s, Ctx ctx, TokenWriter w)
    {
        var f = s[0];
        bool assign = s.Count > 2 && s[1].K == TK.Var && s[2].Is("=");
        if (f.Is("set"))
        {
            if (assign) ctx.Set(s[1].V, Scalar(s.Skip(3).ToList(), ctx));
            else if (s.Count > 2 && s[1].Is("nocount")) ctx.NoCount = s[2].Is("on");
            return; // other session options change nothing here
        }
        if (f.Is("declare")) { Declare(s, ctx); return; }
        if (f.Is("select") && assign) { AssignSelect(s, ctx); return; }
        if (f.Is("return")) { ctx.Returned = true; return; }
        // Inside a procedure, a statement that starts with BEGIN, COMMIT or ROLLBACK is skipped,
        // where SQL Server would run it, so a procedure body cannot open or end a transaction. USE
        // and PRINT are skipped everywhere, and PRINT sends no message.
        if (f.IsAny("use", "print") || (f.IsAny("begin", "commit", "rollback") && ctx.InProc)) return;
        // SQL Server runs IF, WHILE and EXEC, but here they raise an error, so batches and
        // procedure bodies can only be straight runs of statements.
        if (f.IsAny("if", "while", "exec", "execute")) throw new SqlError($"{f.V.ToUpperInvariant()} is not supported by the SQL Server stand-in.");
        if (f.IsAny("create", "alter") && s.Count > 2)
        {
            int k = s[1].Is("or") ? 3 : 1;
            if (s[k].IsAny("proc", "procedure")) { StoreProc(s, k); return; }
            // CREATE DATABASE does nothing, unlike in SQL Server; every statement runs against the
            // one SQLite file.
            if (s[k].Is("database")) return;
            if (s[k].Is("table"))
            {
                foreach (var sql in TSql.CreateTable(s)) NonQuery(sql);
                w.Done(ctx.InProc, TokenWriter.DoneMore, 0, 0);
                return;
            }
        }
        if (f.Is("drop") && s.Count > 2 && s[1].IsAny("proc", "procedure"))
        {
            using var cmd = db.CreateCommand();
            cmd.CommandText = "DELETE FROM __procs WHERE name = $n";
            cmd.Parameters.AddWithValue("$n", ProcName(s, 2));
            cmd.ExecuteNonQuery();
            return;
        }
        if (f.Is("truncate"))
        {
            NonQuery(TSql.Render(TSql.Rewrite(s.Skip(2).Prepend(new Tok(TK.Word, "FROM")).Prepend(new Tok(TK.Word, "DELETE")).ToList())));
            w.Done(ctx.InProc, TokenWriter.DoneMore, 0, 0);
            return;
        }
        Query(s, ctx, w, null);
    }

    /// <summary>Runs one statement; a query sends its rows, DML its count. Returns the rows read.</summary>
    ResultSet Query(List<Tok> s, Ctx ctx, TokenWriter w, List<Tok> prefix)
    {
        var t = TSql.Rewrite(s);
        using var cmd = db.CreateCommand();
        cmd.CommandText = TSql.Render(prefix == null ? t : prefix.Concat(t));
        foreach (var name in t.Where(x => x.K == TK.Var).Select(x => x.V).Distinct())
        {
            if (!ctx.Vals.TryGetValue(name, out var v)) throw new SqlError($"Must declare the scalar variable \"{name}\".");
            cmd.Parameters.AddWithValue(name, v ?? DBNull.Value);
        }
        using var r = cmd.ExecuteReader();
        if (r.FieldCount == 0)
        {
            ushort code = s[0].Is("insert") ? (ushort)0xC3 : s[0].Is("delete") ? (ushort)0xC4 : s[0].Is("update") ? (ushort)0xC5 : (ushort)0;
            if (w != null) w.Done(ctx.InProc, (ushort)(TokenWriter.DoneMore | (code != 0 && !ctx.NoCount ? TokenWriter.DoneCount : 0)), code, Math.Max(0, r.RecordsAffected));
            return null;
        }
        var rs = Read(r);
        if (w != null) w.Rows(rs, ctx.InProc);
        return rs;
    }

    static ResultSet Read(SqliteDataReader r)
    {
        int n = r.FieldCount;
        var rs = new ResultSet { Names = new string[n], Kinds = new Kind[n] };
        var decl = new string[n];
        for (int i = 0; i < n; i++)
        {
            rs.Names[i] = r.GetName(i);
            try { decl[i] = r.GetDataTypeName(i); } catch (InvalidOperationException) { }
            if (decl[i] is "TEXT" or "BLOB") decl[i] = null; // the type of a value (or of none), not a declared type
        }
        while (r.Read())
        {
            var row = new object[n];
            for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            rs.Rows.Add(row);
        }
        for (int i = 0; i < n; i++) rs.Kinds[i] = Conv.KindOf(decl[i], rs.Rows.Select(x => x[i]));
        return rs;
    }

    object Scalar(List<Tok> expr, Ctx ctx)
    {
        var rs = Query(expr, ctx, null, new List<Tok> { new(TK.Word, "SELECT") });
        return rs != null && rs.Rows.Count > 0 ? rs.Rows[0][0] : null;
    }

    /// <summary>DECLARE @a type [= expr], @b type ...</summary>
    void Declare(List<Tok> s, Ctx ctx)
    {
        foreach (var d in TSql.Args(s, 1, s.Count))
        {
            ctx.Types[d[0].V] = d[1].V;
            int eq = d.FindIndex(x => x.Is("="));
            ctx.Set(d[0].V, eq < 0 ? null : Scalar(d.Skip(eq + 1).ToList(), ctx));
        }
    }

    /// <summary>SELECT @a = expr, @b = expr [FROM ...]: the last row read sets the variables.</summary>
    void AssignSelect(List<Tok> s, Ctx ctx)
    {
        int from = s.Count;
        for (int d = 0, i = 1; i < s.Count; i++)
        {
            if (s[i].Is("(")) d++;
            else if (s[i].Is(")")) d--;
            else if (d == 0 && s[i].IsAny("from", "where", "order", "group")) { from = i; break; }
        }
        var items = TSql.Args(s, 1, from);
        var q = new List<Tok> { s[0] };
        foreach (var it in items)
        {
            if (q.Count > 1) q.Add(new Tok(TK.Op, ","));
            q.AddRange(it.Skip(2));
        }
        q.AddRange(s.Skip(from));
        var rs = Query(q, ctx, null, null);
        if (rs == null || rs.Rows.Count == 0) return;
        for (int i = 0; i < items.Count; i++) ctx.Set(items[i][0].V, rs.Rows[^1][i]);
    }

    static string ProcName(List<Tok> s, int at)
    {
        var name = s[at];
        if (at + 2 < s.Count && s[at + 1].Is(".")) name = s[at + 2];
        return name.V;
    }

    void StoreProc(List<Tok> s, int k)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = "INSERT OR REPLACE INTO __procs (name, src) VALUES ($n, $s)";
        cmd.Parameters.AddWithValue("$n", ProcName(s, k + 1));
        cmd.Parameters.AddWithValue("$s", TSql.Render(s));
        cmd.ExecuteNonQuery();
    }

    /// <summary>Runs a stored procedure with the given arguments (keys lower-case @names); returns its context
    /// so that OUTPUT values can be read from it.</summary>
    public Ctx Proc(string name, Dictionary<string, object> args, TokenWriter w)
    {
        string src;
        using (var cmd = db.CreateCommand())
        {
            cmd.CommandText = "SELECT src FROM __procs WHERE name = $n";
            cmd.Parameters.AddWithValue("$n", name);
            src = cmd.ExecuteScalar() as string ?? throw new SqlError($"Could not find stored procedure '{name}'.");
        }
        var t = TSql.Tokenize(src);
        int i = t.FindIndex(x => x.IsAny("proc", "procedure")) + 2;
        if (t[i].Is(".")) i += 2;
        int asAt = i;
        for (int d = 0; asAt < t.Count; asAt++)
        {
            if (t[asAt].Is("(")) d++;
            else if (t[asAt].Is(")")) d--;
            else if (d == 0 && t[asAt].Is("as")) break;
        }
        var ctx = new Ctx { InProc = true };
        var defs = t.GetRange(i, asAt - i);
        if (defs.Count > 0 && defs[0].Is("(")) defs = defs.GetRange(1, defs.Count - 2);
        foreach (var p in defs.Count == 0 ? new() : TSql.Args(defs, 0, defs.Count))
        {
            string v = p[0].V;
            ctx.Types[v] = p[1].V;
            int eq = p.FindIndex(x => x.Is("="));
            if (args.TryGetValue(v, out var a)) ctx.Set(v, a);
            else if (eq >= 0) ctx.Set(v, Scalar(p.Skip(eq + 1).TakeWhile(x => !x.IsAny("output", "out", "readonly")).ToList(), ctx));
            else throw new SqlError($"Procedure or function '{name}' expects parameter '{v}', which was not supplied.");
        }
        foreach (var s in TSql.Split(t.GetRange(asAt + 1, t.Count - asAt - 1)))
        {
            if (ctx.Returned) break;
            Statement(s, ctx, w);
        }
        return ctx;
    }
}

/// <summary>Value conversions between SQLite values, T-SQL semantics and TDS types.</summary>
static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static string Str(object v) => v switch
    {
        null or DBNull => null,
        double d => d.ToString("R", Inv),
        DateTime d => TSql.Canon(d),
        _ => Convert.ToString(v, Inv),
    };

    static bool Num(object v, out double d)
    {
        d = 0;
        if (v is long or double or int) { d = Convert.ToDouble(v, Inv); return true; }
        return v is string s && double.TryParse(s.Trim(), NumberStyles.Float, Inv, out d);
    }

    /// <summary>T-SQL '+': text joined to text, numbers added (a numeric string added to a number).</summary>
    /// <summary>A string holding a number in its plain form becomes that number, so that it compares with numeric
    /// expressions as SQL Server converts it; text columns turn it back into the same text.</summary>
    public static object Numeric(object v)
    {
        if (v is not string s) return v;
        if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out var l) && l.ToString(Inv) == s) return l;
        if (s.Contains('.') && double.TryParse(s, NumberStyles.Float, Inv, out var d) && d.ToString("R", Inv) == s) return d;
        return s;
    }

    public static object Add(object a, object b)
    {
        if (a is null or DBNull || b is null or DBNull) return null;
        if (a is string && b is string) return (string)a + (string)b;
        if (a is string || b is string)
        {
            // Where SQL Server fails to convert a non-numeric string added to a number, this joins
            // the two as text, so 'A' + 1 gives "A1".
            if (!Num(a, out var x) || !Num(b, out var y)) return Str(a) + Str(b);
            if (a is long || b is long) { var s = (a is string sa ? sa : (string)b).Trim(); if (long.TryParse(s, out _)) return (long)x + (long)y; }
            return x + y;
        }
        if (a is long la && b is long lb) return la + lb;
        return Convert.ToDouble(a, Inv) + Convert.ToDouble(b, Inv);
    }

    public static object CharIndex(object find, object s, int start)
    {
        if (find is null or DBNull || s is null or DBNull) return null;
        string hay = Str(s);
        start = Math.Max(1, start);
        return start > hay.Length ? 0 : hay.IndexOf(Str(find), start - 1, StringComparison.OrdinalIgnoreCase) + 1;
    }

    public static bool TryDate(object v, out DateTime d)
    {
        d = default;
        if (v is DateTime dt) { d = dt; return true; }
        return v is string s && (TSql.TryDate(s, out d) || DateTime.TryParse(s, Inv, DateTimeStyles.None, out d));
    }

    public static object DateDiff(string part, object a, object b)
    {
        if (!TryDate(a, out var x) || !TryDate(b, out var y)) return null;
        // Only year and month parts are told apart. Every other part (hour, minute, week and so
        // on) counts whole days, whereas SQL Server counts boundaries of that unit, so
        // DATEDIFF(hour, ...) within one day gives 0 here.
        return part switch
        {
            "yy" or "yyyy" or "year" => y.Year - x.Year,
            "m" or "mm" or "month" => (y.Year - x.Year) * 12 + y.Month - x.Month,
            _ => (long)(y.Date - x.Date).TotalDays,
        };
    }

    public static object DateAdd(string part, object n, object v)
    {
        if (!TryDate(v, out var d) || n is null or DBNull) return null;
        int k = Convert.ToInt32(n, Inv);
        // Likewise, any part other than year or month adds days, so DATEADD(hour, 2, d) moves d by
        // two days here.
        return TSql.Canon(part switch { "yy" or "yyyy" or "year" => d.AddYears(k), "m" or "mm" or "month" => d.AddMonths(k), _ => d.AddDays(k) });
    }

    /// <summary>Makes a value fit a declared T-SQL type (of a procedure parameter or variable) as SQLite stores it.</summary>
    public static object Coerce(string type, object v)
    {
        if (v is null or DBNull) return null;
        // A value that does not convert is kept as it is, where SQL Server raises a conversion
        // error.
        try
        {
            switch (type.ToLowerInvariant())
            {
                case "int" or "bigint" or "smallint" or "tinyint" or "bit":
                    // Convert.ToInt64 on a decimal rounds to the nearest value, ties to even, so
                    // 2.7 gives 3 where SQL Server truncates it to 2.
                    return v is bool b ? (b ? 1L : 0L) : v is string s0 && bool.TryParse(s0, out var b0) ? (b0 ? 1L : 0L) : Convert.ToInt64(Convert.ToDecimal(v, Inv));
                case "float" or "real" or "decimal" or "numeric" or "money" or "smallmoney":
                    // Decimal and money values are held as doubles, so they can carry binary
                    // rounding that SQL Server's exact decimal types do not.
                    return Convert.ToDouble(v, Inv);
                case "datetime" or "smalldatetime" or "date" or "datetime2":
                    return TryDate(v, out var d) ? TSql.Canon(type.Equals("date", StringComparison.OrdinalIgnoreCase) ? d.Date : d) : v;
                default:
                    return Str(v);
            }
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException) { return v; }
    }

    /// <summary>Chooses the TDS type of a result column from its declared SQLite type, else from its values.</summary>
    public static Kind KindOf(string decl, IEnumerable<object> values)
    {
        var vals = values.Where(v => v != null).ToList();
        bool ints = vals.All(v => v is long), nums = vals.All(v => v is long or double);
        Kind text = vals.Any(v => v is string s && s.Length > 4000) ? Kind.LongText : Kind.Text;
        bool big = vals.Any(v => v is long l && (l > int.MaxValue || l < int.MinValue));
        switch (decl?.ToLowerInvariant())
        {
            case "int" or "integer" or "smallint" or "tinyint" when ints: return big ? Kind.BigInt : Kind.Int;
            case "bigint" when ints: return Kind.BigInt;
            case "float" or "real" or "double" or "decimal" or "numeric" or "money" or "smallmoney" when nums: return Kind.Float;
            case "bit" when ints: return Kind.Bit;
            case "datetime" or "smalldatetime" or "date" or "datetime2":
                return vals.All(v => TryDate(v, out _)) ? Kind.Date : text;
            case "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "uniqueidentifier": return text;
        }
        if (vals.Count == 0) return Kind.Text;
        if (ints) return big ? Kind.BigInt : Kind.Int;
        if (nums) return Kind.Float;
        if (vals.All(v => v is string s && s.Length == 23 && TSql.TryDate(s, out _))) return Kind.Date;
        return text;
    }
}
