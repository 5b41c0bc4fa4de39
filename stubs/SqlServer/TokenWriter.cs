// Stands in for SQL Server: a TDS listener that hands statements to SQLite.
// TokenWriter.cs builds the TDS token stream of one response (MS-TDS 2.2.7).
using System.Globalization;
using System.Text;

namespace SqlServerStub;

sealed class TokenWriter
{
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    public const byte Done_ = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    /// <summary>SQL_Latin1_General_CP1_CI_AS.</summary>
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    readonly MemoryStream ms = new();
    public string Error;

    public byte[] ToArray() => ms.ToArray();
    public void B(byte b) => ms.WriteByte(b);
    public void Bytes(byte[] b) => ms.Write(b);
    public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    public void I32(int v) => Bytes(BitConverter.GetBytes(v));
    public void I64(long v) => Bytes(BitConverter.GetBytes(v));
    void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s[..255]; B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>A token whose body is preceded by its 2-byte length.</summary>
    void Sized(byte token, Action<TokenWriter> body)
    {
        var w = new TokenWriter();
        body(w);
        var b = w.ToArray();
        B(token);
        U16(b.Length);
        Bytes(b);
    }

    public void EnvChange(byte type, string now, string was) => Sized(0xE3, w => { w.B(type); w.BVarChar(now); w.BVarChar(was); });

    public void EnvChange(byte type, byte[] now, byte[] was) => Sized(0xE3, w =>
    {
        w.B(type);
        w.B((byte)now.Length); w.Bytes(now);
        w.B((byte)was.Length); w.Bytes(was);
    });

    public void Message(bool error, int number, byte cls, string text)
    {
        if (error) Error ??= text;
        Sized(error ? (byte)0xAA : (byte)0xAB, w =>
        {
            w.I32(number); w.B(1); w.B(cls);
            w.UsVarChar(text.Length > 4000 ? text[..4000] : text);
            w.BVarChar("SQLSTANDIN"); w.BVarChar(""); w.I32(1);
        });
    }

    public void LoginAck(uint tdsVersion) => Sized(0xAD, w =>
    {
        w.B(1);
        w.B((byte)(tdsVersion >> 24)); w.B((byte)(tdsVersion >> 16)); w.B((byte)(tdsVersion >> 8)); w.B((byte)tdsVersion);
        w.BVarChar("Microsoft SQL Server");
        w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
    });

    public void Done(byte token, ushort status, ushort cmd, long rows) { B(token); U16(status); U16(cmd); I64(rows); }
    public void Done(bool inProc, ushort status, ushort cmd, long rows) => Done(inProc ? DoneInProc : Done_, status, cmd, rows);
    public void ReturnStatus(int v) { B(0x79); I32(v); }

    /// <summary>
    /// Every column is declared nullable with user type 0, whatever the SQLite column allows, where
    /// SQL Server reports each column's real nullability.
    /// </summary>
    public void Rows(ResultSet rs, bool inProc)
    {
        B(0x81);
        U16(rs.Names.Length);
        for (int i = 0; i < rs.Names.Length; i++)
        {
            I32(0); U16(0x0001); // user type; nullable
            TypeInfo(rs.Kinds[i]);
            BVarChar(rs.Names[i]);
        }
        foreach (var row in rs.Rows)
        {
            B(0xD1);
            for (int i = 0; i < row.Length; i++) Value(rs.Kinds[i], row[i]);
        }
        Done(inProc, DoneMore | DoneCount, 0xC1, rs.Rows.Count);
    }

    public void ReturnValue(int ordinal, string name, Kind kind, object value)
    {
        B(0xAC); U16(ordinal); BVarChar(name); B(1); I32(0); U16(0x0001);
        TypeInfo(kind);
        Value(kind, value);
    }

    void TypeInfo(Kind k)
    {
        switch (k)
        {
            case Kind.Int: B(0x26); B(4); break;
            case Kind.BigInt: B(0x26); B(8); break;
            case Kind.Float: B(0x6D); B(8); break;
            case Kind.Bit: B(0x68); B(1); break;
            case Kind.Date: B(0x6F); B(8); break;
            default: B(0xE7); U16(k == Kind.Text ? 8000 : 0xFFFF); Bytes(Collation); break;
        }
    }

    void Value(Kind k, object v)
    {
        if (v is null or DBNull || (k == Kind.Date && !Conv.TryDate(v, out _)))
        {
            if (k == Kind.Text) U16(0xFFFF);
            else if (k == Kind.LongText) I64(-1);
            else B(0);
            return;
        }
        var inv = CultureInfo.InvariantCulture;
        switch (k)
        {
            case Kind.Int: B(4); I32(Convert.ToInt32(v, inv)); break;
            case Kind.BigInt: B(8); I64(Convert.ToInt64(v, inv)); break;
            case Kind.Float: B(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v, inv))); break;
            case Kind.Bit: B(1); B((byte)(v is string s ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0) : Convert.ToDouble(v, inv) != 0 ? 1 : 0)); break;
            case Kind.Date:
                Conv.TryDate(v, out var d);
                B(8);
                I32((d.Date - new DateTime(1900, 1, 1)).Days);
                I32((int)Math.Min(25919999, Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond)));
                break;
            default:
                var b = Encoding.Unicode.GetBytes(Conv.Str(v));
                if (k == Kind.Text) { U16(b.Length); Bytes(b); break; }
                I64(b.Length);
                if (b.Length > 0) { I32(b.Length); Bytes(b); }
                I32(0);
                break;
        }
    }
}
