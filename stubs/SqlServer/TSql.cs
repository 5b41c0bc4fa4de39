// Stands in for SQL Server: a TDS listener that hands statements to SQLite.
// TSql.cs tokenizes T-SQL, splits it into statements and rewrites each into SQLite's dialect.
using System.Globalization;
using System.Text;

namespace SqlServerStub;

enum TK { Word, Quoted, Str, Num, Var, Op }

sealed record Tok(TK K, string V)
{
    public bool Is(string s) => (K == TK.Word || K == TK.Op) && string.Equals(V, s, StringComparison.OrdinalIgnoreCase);
    public bool IsAny(params string[] s) => s.Any(Is);
    public bool IsName => K == TK.Quoted || (K == TK.Word && !TSql.Keywords.Contains(V));
    public override string ToString() => K switch
    {
        TK.Str => "'" + V.Replace("'", "''") + "'",
        TK.Quoted => "\"" + V.Replace("\"", "\"\"") + "\"",
        _ => V,
    };
}

static class TSql
{
    public static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "select", "from", "where", "and", "or", "not", "when", "then", "else", "case", "end", "on", "set", "values",
        "in", "like", "between", "is", "by", "as", "return", "having", "union", "all", "distinct", "top", "into",
        "exists", "order", "group", "join", "left", "right", "inner", "outer", "cross", "insert", "update", "delete",
        "declare", "exec", "execute", "truncate", "create", "drop", "alter", "begin", "if", "while", "with", "limit",
        "asc", "desc", "print", "use", "except", "intersect", "escape", "output", "out", "default",
    };

    const string Canonical = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly string[] DateFormats =
    {
        "yyyy/M/d", "yyyy-M-d", "yyyy.M.d", "yyyy/M/d H:mm", "yyyy-M-d H:mm", "yyyy/M/d H:mm:ss", "yyyy-M-d H:mm:ss",
        "yyyy/M/d H:mm:ss.FFFFFFF", "yyyy-M-d H:mm:ss.FFFFFFF", "yyyy-M-dTH:mm:ss", "yyyy-M-dTH:mm:ss.FFFFFFF",
        "yyyy/M/d h:mm tt", "yyyy/M/d h:mm:ss tt", "yyyy-M-d h:mm:ss tt", "d/MMM/yyyy", "d-MMM-yyyy", "d MMM yyyy",
        "d/MMM/yyyy H:mm", "d-MMM-yyyy H:mm", "d/MMM/yyyy H:mm:ss", "d-MMM-yyyy H:mm:ss",
    };

    /// <summary>Reads a date written in one of the forms the program uses; numbers and other text are not dates.</summary>
    public static bool TryDate(string s, out DateTime d)
    {
        d = default;
        if (s.Length < 8 || s.Length > 30 || !char.IsDigit(s[0])) return false;
        return DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
    }

    public static string Canon(DateTime d) => d.ToString(Canonical, CultureInfo.InvariantCulture);

    public static string CanonIfDate(string s) => TryDate(s, out var d) ? Canon(d) : s;

    public static List<Tok> Tokenize(string sql)
    {
        var list = new List<Tok>();
        int i = 0, n = sql.Length;
        while (i < n)
        {
            char c = sql[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
            {
                if (c != '\'') i++;
                // Any literal that parses as a date is rewritten to yyyy-MM-dd HH:mm:ss.fff here,
                // so SELECT '2020/1/2' returns that canonical text. SQL Server returns the literal
                // as written.
                list.Add(new Tok(TK.Str, CanonIfDate(Quoted(sql, ref i, '\''))));
                continue;
            }
            if (c == '[' || c == '"') { list.Add(new Tok(TK.Quoted, Quoted(sql, ref i, c == '[' ? ']' : '"'))); continue; }
            int s = i;
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
            {
                while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-'))
                    for (i += 2; i < n && char.IsDigit(sql[i]); i++) { }
                list.Add(new Tok(TK.Num, sql[s..i]));
                continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '#' || c == '@')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$' || sql[i] == '@')) i++;
                list.Add(c == '@' ? new Tok(TK.Var, sql[s..i].ToLowerInvariant()) : new Tok(TK.Word, sql[s..i]));
                continue;
            }
            string two = i + 1 < n ? sql.Substring(i, 2) : "";
            if (two is "<=" or ">=" or "<>" or "!=" or "||" or "!<" or "!>") { list.Add(new Tok(TK.Op, two)); i += 2; continue; }
            list.Add(new Tok(TK.Op, c.ToString()));
            i++;
        }
        return list;
    }

    static string Quoted(string sql, ref int i, char close)
    {
        var sb = new StringBuilder();
        for (i++; i < sql.Length; i++)
        {
            if (sql[i] != close) { sb.Append(sql[i]); continue; }
            if (i + 1 < sql.Length && sql[i + 1] == close) { sb.Append(close); i++; continue; }
            i++;
            break;
        }
        return sb.ToString();
    }

    public static string Render(IEnumerable<Tok> toks)
    {
        var sb = new StringBuilder();
        Tok prev = null;
        foreach (var t in toks)
        {
            bool tight = prev == null || prev.Is("(") || prev.Is(".") || t.IsAny(",", ")", ".") || (t.Is("(") && prev.IsName);
            if (!tight) sb.Append(' ');
            sb.Append(t);
            prev = t;
        }
        return sb.ToString();
    }

    /// <summary>Splits a batch into statements: at ';' and where a statement keyword begins at the outer level.</summary>
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var res = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0, cases = 0;
        void Flush() { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); }
        for (int i = 0; i < toks.Count; i++)
        {
            var t = toks[i];
            bool top = depth == 0 && cases == 0;
            bool wholeBatch = cur.Count > 1 && cur[0].IsAny("create", "alter") && cur[1].IsAny("proc", "procedure", "view", "function", "trigger", "or");
            if (top && !wholeBatch)
            {
                if (t.Is(";")) { Flush(); continue; }
                bool tran = i + 1 < toks.Count && toks[i + 1].IsAny("tran", "transaction");
                if ((t.Is("begin") && !tran) || t.Is("end")) { Flush(); continue; }
                if (cur.Count > 0 && StartsStatement(cur, t, toks[i - 1])) Flush();
            }
            if (t.Is("(")) depth++;
            else if (t.Is(")")) depth--;
            else if (t.Is("case")) cases++;
            else if (t.Is("end") && cases > 0) cases--;
            cur.Add(t);
        }
        Flush();
        return res;
    }

    static bool StartsStatement(List<Tok> cur, Tok t, Tok prev)
    {
        if (t.K != TK.Word) return false;
        var first = cur[0];
        if (t.IsAny("insert", "update", "delete", "declare", "exec", "execute", "truncate", "create", "drop", "alter",
                "return", "print", "if", "while", "begin", "commit", "rollback", "use")) return true;
        if (t.Is("set")) return !first.Is("update") || cur.Any(x => x.Is("set"));
        if (t.Is("select"))
        {
            if (prev.IsAny("union", "all", "except", "intersect")) return false;
            if (first.Is("insert")) return cur.Any(x => x.IsAny("select", "values"));
            return true;
        }
        return false;
    }

    /// <summary>Index of the ')' matching the '(' at <paramref name="open"/>.</summary>
    public static int Close(List<Tok> t, int open)
    {
        for (int d = 0, i = open; i < t.Count; i++)
        {
            if (t[i].Is("(")) d++;
            else if (t[i].Is(")") && --d == 0) return i;
        }
        throw new SqlError("Incorrect syntax: missing ')'.");
    }

    /// <summary>Splits t[from..to) at commas of the outer level.</summary>
    public static List<List<Tok>> Args(List<Tok> t, int from, int to)
    {
        var res = new List<List<Tok>> { new() };
        for (int d = 0, i = from; i < to; i++)
        {
            if (t[i].Is("(")) d++;
            else if (t[i].Is(")")) d--;
            if (d == 0 && t[i].Is(",")) res.Add(new List<Tok>());
            else res[^1].Add(t[i]);
        }
        return res;
    }

    static Tok W(string s) => new(TK.Word, s);
    static Tok O(string s) => new(TK.Op, s);

    static readonly Dictionary<string, string> Renames = new(StringComparer.OrdinalIgnoreCase)
    {
        ["isnull"] = "ifnull", ["len"] = "tsql_len", ["substring"] = "substr", ["charindex"] = "tsql_charindex",
        ["year"] = "tsql_year", ["month"] = "tsql_month", ["day"] = "tsql_day", ["datediff"] = "tsql_datediff",
        ["dateadd"] = "tsql_dateadd", ["scope_identity"] = "last_insert_rowid",
    };

    /// <summary>
    /// GETDATE() becomes local time as text with milliseconds, not a datetime value as in SQL
    /// Server.
    /// </summary>
    public static readonly Tok[] Now =
    {
        W("strftime"), O("("), new(TK.Str, "%Y-%m-%d %H:%M:%f"), O(","), new(TK.Str, "now"), O(","), new(TK.Str, "localtime"), O(")"),
    };

    /// <summary>Rewrites an expression or DML/SELECT statement from T-SQL to SQLite.</summary>
    public static List<Tok> Rewrite(List<Tok> src)
    {
        var t = new List<Tok>(src.Count);
        for (int i = 0; i < src.Count; i++)
        {
            var x = src[i];
            bool call = i + 1 < src.Count && src[i + 1].Is("(");
            if (x.K is TK.Word or TK.Quoted && x.V.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < src.Count && src[i + 1].Is(".")) { i++; continue; }
            if (x.Is("with") && call && i + 2 < src.Count && src[i + 2].Is("nolock")) { i = Close(src, i + 1); continue; }
            if (x.Is("(") && i + 2 < src.Count && src[i + 1].Is("nolock") && src[i + 2].Is(")")) { i += 2; continue; }
            if (x.IsAny("clustered", "nonclustered")) continue;
            if (x.K == TK.Var && x.V == "@@identity") { t.AddRange(new[] { W("last_insert_rowid"), O("("), O(")") }); continue; }
            if (x.K == TK.Word && call && x.Is("getdate")) { t.AddRange(Now); i += 2; continue; }
            if (x.K == TK.Word && call && Renames.TryGetValue(x.V, out var to))
            {
                t.Add(W(to));
                if (to is "tsql_datediff" or "tsql_dateadd" && i + 2 < src.Count && src[i + 2].K == TK.Word)
                {
                    t.Add(O("("));
                    t.Add(new Tok(TK.Str, src[i + 2].V.ToLowerInvariant()));
                    i += 2;
                }
                continue;
            }
            t.Add(x);
        }
        Casts(t);
        Top(t);
        Plus(t);
        OrderBy(t);
        return t;
    }

    /// <summary>ORDER BY name, where the select list has x.name: SQL Server takes that output column, SQLite would
    /// call the name ambiguous when several joined tables have it.</summary>
    static void OrderBy(List<Tok> t)
    {
        int sel = -1, from = -1, order = -1;
        for (int d = 0, i = 0; i < t.Count - 1; i++)
        {
            if (t[i].Is("(")) d++;
            else if (t[i].Is(")")) d--;
            else if (d == 0 && sel < 0 && t[i].Is("select")) sel = t[i + 1].Is("distinct") ? i + 1 : i;
            else if (d == 0 && sel >= 0 && from < 0 && t[i].Is("from")) from = i;
            else if (d == 0 && t[i].Is("order") && t[i + 1].Is("by")) order = i + 2;
        }
        if (sel < 0 || from < 0 || order < 0) return;
        var columns = Args(t, sel + 1, from).Where(a => a.Count == 3 && a[1].Is(".") && a[2].IsName).ToList();
        for (int i = order; i < t.Count && !t[i].Is("limit"); i++)
        {
            if (!t[i].IsName || !(i == order || t[i - 1].Is(",")) || (i + 1 < t.Count && t[i + 1].IsAny(".", "("))) continue;
            var col = columns.FirstOrDefault(a => a[2].V.Equals(t[i].V, StringComparison.OrdinalIgnoreCase));
            if (col == null) continue;
            t.RemoveAt(i);
            t.InsertRange(i, col);
            i += 2;
        }
    }

    /// <summary>CONVERT(type, x[, style]) and CAST(x AS type) become SQLite casts or date normalisation.</summary>
    static void Casts(List<Tok> t)
    {
        for (int i = t.Count - 2; i >= 0; i--)
        {
            bool convert = t[i].Is("convert"), cast = t[i].Is("cast");
            if (!(convert || cast) || !t[i + 1].Is("(")) continue;
            int close = Close(t, i + 1);
            List<Tok> expr, type;
            if (convert)
            {
                var args = Args(t, i + 2, close);
                type = args[0];
                // A CONVERT style argument is ignored. SQL Server formats dates and numbers by it.
                expr = args[1];
            }
            else
            {
                int asAt = -1;
                for (int d = 0, k = i + 2; k < close; k++)
                {
                    if (t[k].Is("(")) d++;
                    else if (t[k].Is(")")) d--;
                    else if (d == 0 && t[k].Is("as")) asAt = k;
                }
                if (asAt < 0) continue;
                expr = t.GetRange(i + 2, asAt - i - 2);
                type = t.GetRange(asAt + 1, close - asAt - 1);
            }
            string name = type[0].V.ToLowerInvariant();
            var repl = new List<Tok>();
            if (name is "datetime" or "smalldatetime" or "datetime2" or "date")
            {
                repl.Add(W("tsql_date"));
                repl.Add(O("("));
                repl.AddRange(expr);
                repl.AddRange(new[] { O(","), new Tok(TK.Num, name == "date" ? "1" : "0"), O(")") });
            }
            else
            {
                repl.Add(W("CAST"));
                repl.Add(O("("));
                repl.AddRange(expr);
                // Lengths and precision are dropped: CAST(x AS varchar(5)) keeps the whole text,
                // where SQL Server cuts it to five characters, and decimal becomes REAL.
                repl.AddRange(new[] { W("AS"), W(Affinity(name)), O(")") });
            }
            t.RemoveRange(i, close - i + 1);
            t.InsertRange(i, repl);
        }
    }

    public static string Affinity(string type) => type.ToLowerInvariant() switch
    {
        "int" or "bigint" or "smallint" or "tinyint" or "bit" or "integer" => "INTEGER",
        "float" or "real" or "decimal" or "numeric" or "money" or "smallmoney" => "REAL",
        _ => "TEXT",
    };

    /// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n, at the end of the same (sub)query.</summary>
    static void Top(List<Tok> t)
    {
        for (int i = 1; i < t.Count - 1; i++)
        {
            // TOP n PERCENT and WITH TIES are not translated here, unlike in SQL Server.
            if (!t[i].Is("top") || !t[i - 1].IsAny("select", "distinct")) continue;
            int len = t[i + 1].Is("(") ? Close(t, i + 1) - i : 1;
            var count = t.GetRange(i + 1, len);
            t.RemoveRange(i, len + 1);
            int end = i, d = 0;
            for (; end < t.Count; end++)
            {
                if (t[end].Is("(")) d++;
                else if (t[end].Is(")") && --d < 0) break;
                else if (d == 0 && t[end].IsAny("union", "except", "intersect", ";")) break;
            }
            t.Insert(end, W("LIMIT"));
            t.InsertRange(end + 1, count);
        }
    }

    static bool Opens(Tok x) => x.Is("(") || x.Is("case");
    static bool Closes(Tok x) => x.Is(")") || x.Is("end");
    static bool Stops(Tok x) => (x.K == TK.Word && Keywords.Contains(x.V) && !x.IsAny("case", "end")) ||
        x.IsAny(",", ";", "=", "<", ">", "<=", ">=", "<>", "!=", "!<", "!>");
    static bool EndsOperand(List<Tok> t, int j) => j >= 0 && (t[j].K is TK.Str or TK.Num or TK.Var or TK.Quoted || t[j].IsName || t[j].Is("null") || Closes(t[j]));

    /// <summary>a + b becomes tsql_add(a, b), which joins text and adds numbers as SQL Server's '+' does.</summary>
    static void Plus(List<Tok> t)
    {
        for (int i = 1; i < t.Count; i++)
        {
            if (!t[i].Is("+") || !EndsOperand(t, i - 1)) continue;
            int l = i - 1;
            for (int d = 0; l >= 0; l--)
            {
                if (Closes(t[l])) d++;
                else if (Opens(t[l])) { if (d == 0) break; d--; }
                else if (d == 0 && Stops(t[l])) break;
            }
            l++;
            int r = i + 1;
            if (r < t.Count && t[r].IsAny("-", "+")) r++;
            for (int d = 0; r < t.Count; r++)
            {
                if (Opens(t[r])) d++;
                else if (Closes(t[r])) { if (d == 0) break; d--; }
                else if (d == 0 && (Stops(t[r]) || (t[r].IsAny("+", "-") && EndsOperand(t, r - 1)))) break;
            }
            var repl = new List<Tok> { W("tsql_add"), O("(") };
            repl.AddRange(t.GetRange(l, i - l));
            repl.Add(O(","));
            repl.AddRange(t.GetRange(i + 1, r - i - 1));
            repl.Add(O(")"));
            t.RemoveRange(l, r - l);
            t.InsertRange(l, repl);
            i = l;
        }
    }

    /// <summary>CREATE TABLE with SQL Server column types becomes SQLite DDL: text columns compare without case,
    /// IDENTITY columns number themselves, getdate() defaults give the canonical date text.</summary>
    public static List<string> CreateTable(List<Tok> s)
    {
        int open = s.FindIndex(x => x.Is("("));
        var name = s.GetRange(2, open - 2).Where(x => !(x.V.Equals("dbo", StringComparison.OrdinalIgnoreCase) || x.Is("."))).ToList();
        string table = Render(name);
        var defs = Args(s, open + 1, Close(s, open));
        var pk = defs.FirstOrDefault(d => d[0].Is("primary") || (d[0].Is("constraint") && d.Any(x => x.Is("primary"))));
        string identity = null;
        bool identityIsKey = false;
        var cols = new List<string>();
        foreach (var d in defs)
        {
            var def = d.Where(x => !x.IsAny("clustered", "nonclustered")).ToList();
            if (def[0].IsAny("constraint", "primary", "unique", "foreign", "check", "index"))
            {
                if (def[0].Is("constraint")) def.RemoveRange(0, 2);
                cols.Add(Render(def));
                continue;
            }
            string col = def[0].ToString(), type = def[1].V.ToLowerInvariant();
            int k = 2;
            string typeText = def[1].V;
            if (k < def.Count && def[k].Is("("))
            {
                int c = Close(def, k);
                if (!def[k + 1].Is("max")) typeText += Render(def.GetRange(k, c - k + 1));
                k = c + 1;
            }
            var rest = def.Skip(k).ToList();
            int idn = rest.FindIndex(x => x.Is("identity"));
            if (idn >= 0)
            {
                // IDENTITY(seed, increment) is removed, so numbering starts at 1 and steps by 1
                // whatever the seed and increment. SQL Server honours both.
                rest.RemoveRange(idn, idn + 1 < rest.Count && rest[idn + 1].Is("(") ? Close(rest, idn + 1) - idn + 1 : 1);
                identity = def[0].V;
                bool inlineKey = rest.Any(x => x.Is("primary"));
                var keyCols = pk?.SkipWhile(x => !x.Is("(")).Where(x => x.IsName).ToList();
                identityIsKey = inlineKey || pk == null || (keyCols.Count == 1 && keyCols[0].V.Equals(identity, StringComparison.OrdinalIgnoreCase));
                rest = rest.Where(x => !x.IsAny("not", "null", "primary", "key")).ToList();
                if (identityIsKey)
                {
                    cols.Add($"{col} integer PRIMARY KEY AUTOINCREMENT {Render(Rewrite(rest))}".TrimEnd());
                    continue;
                }
            }
            for (int j = 0; j < rest.Count - 1; j++)
            {
                // DEFAULT getdate() needs brackets in SQLite: DEFAULT (strftime(...)).
                if (rest[j].Is("default") && rest[j + 1].K == TK.Word && j + 2 < rest.Count && rest[j + 2].Is("("))
                {
                    int c = Close(rest, j + 2);
                    rest.Insert(c + 1, O(")"));
                    rest.Insert(j + 1, O("("));
                }
            }
            // NOCASE folds only ASCII letters, so é and É differ here. SQL Server's default
            // case-insensitive collations treat them as equal.
            string collate = Affinity(type) == "TEXT" && !type.StartsWith("date") && type != "smalldatetime" ? " COLLATE NOCASE" : "";
            cols.Add($"{col} {typeText}{collate} {Render(Rewrite(rest))}".TrimEnd());
        }
        if (identityIsKey && pk != null) cols.RemoveAt(defs.IndexOf(pk));
        var res = new List<string> { $"CREATE TABLE {table} ({string.Join(", ", cols)})" };
        if (identity != null && !identityIsKey)
        {
            string c = new Tok(TK.Quoted, identity).ToString();
            // A non-key identity column is numbered by a trigger as the current maximum plus one.
            // Numbers freed by deleting the top rows are therefore reused, which SQL Server's
            // IDENTITY does not do.
            res.Add($"CREATE TRIGGER \"{name[^1].V}__identity\" AFTER INSERT ON {table} WHEN new.{c} IS NULL BEGIN " +
                $"UPDATE {table} SET {c} = (SELECT ifnull(max({c}), 0) + 1 FROM {table}) WHERE rowid = new.rowid; END");
        }
        return res;
    }
}

sealed class SqlError : Exception
{
    public SqlError(string message) : base(message) { }
}
