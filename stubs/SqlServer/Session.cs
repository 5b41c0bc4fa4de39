// Stands in for SQL Server: a TDS listener that hands statements to SQLite.
// Session.cs serves one client connection: TDS packets in, token streams out (MS-TDS 2.2.6).
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

sealed class Session
{
    const byte SqlBatch = 1, Rpc = 3, Attention = 6, TransMgr = 14, Login7 = 16, PreLogin = 18;
    static int lastSpid = 50;
    static long lastTx;

    readonly TcpClient client;
    readonly NetworkStream net;
    readonly string dbPath;
    readonly int spid = Interlocked.Increment(ref lastSpid);
    Engine engine;
    int packetSize = 4096;
    long txId;

    public Session(TcpClient client, string dbPath)
    {
        this.client = client;
        client.NoDelay = true;
        net = client.GetStream();
        this.dbPath = dbPath;
    }

    public void Run()
    {
        try
        {
            // While a request runs the client sends nothing but ATTENTION (cancel), or it hangs up: either stops the statement.
            using (engine = new Engine(dbPath, () => client.Client.Poll(0, SelectMode.SelectRead)))
                while (ReadMessage(out byte type, out byte status, out byte[] msg))
                {
                    // Both reset bits roll back here. In SQL Server, RESETCONNECTIONSKIPTRAN
                    // (0x10) keeps the open transaction, and a reset also restores session state
                    // such as SET options.
                    if ((status & 0x18) != 0) engine.Rollback(); // RESETCONNECTION: a pooled connection is reused
                    Send(Handle(type, msg));
                }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine($"session {spid}: {e}"); }
        finally { net.Dispose(); }
    }

    bool ReadMessage(out byte type, out byte status, out byte[] msg)
    {
        var body = new MemoryStream();
        var head = new byte[8];
        type = status = 0;
        msg = null;
        for (bool first = true; first || (head[1] & 1) == 0; first = false)
        {
            if (!ReadFull(head)) return false;
            if (first) (type, status) = (head[0], head[1]); // RESETCONNECTION is flagged on the first packet
            var part = new byte[(head[2] << 8 | head[3]) - 8];
            if (!ReadFull(part)) return false;
            body.Write(part);
        }
        msg = body.ToArray();
        return true;
    }

    bool ReadFull(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = net.Read(b, n, b.Length - n)) == 0) return false;
        return true;
    }

    void Send(byte[] data)
    {
        int max = packetSize - 8, id = 1;
        for (int off = 0; off == 0 || off < data.Length; off += max, id++)
        {
            int len = Math.Min(max, data.Length - off);
            var p = new byte[len + 8];
            p[0] = 4;
            p[1] = (byte)(off + len >= data.Length ? 1 : 0);
            p[2] = (byte)((len + 8) >> 8); p[3] = (byte)(len + 8);
            p[4] = (byte)(spid >> 8); p[5] = (byte)spid;
            p[6] = (byte)id;
            Array.Copy(data, off, p, 8, len);
            net.Write(p);
        }
    }

    byte[] Handle(byte type, byte[] msg)
    {
        var w = new TokenWriter();
        switch (type)
        {
            case PreLogin:
                // VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS (off)
                return new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
                    15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 };
            case Login7: Login(msg, w); break;
            case Attention: w.Done(TokenWriter.Done_, TokenWriter.DoneAttn, 0, 0); break;
            case SqlBatch:
                int skip = BitConverter.ToInt32(msg, 0);
                Guard(w, false, () => engine.Batch(Encoding.Unicode.GetString(msg, skip, msg.Length - skip), new Ctx(), w));
                break;
            case Rpc: Rpcs(new Reader(msg), w); break;
            case TransMgr: Transaction(new Reader(msg), w); break;
            default: w.Message(true, 50000, 16, $"TDS packet type {type} is not supported by the SQL Server stand-in."); w.Done(false, TokenWriter.DoneError, 0, 0); break;
        }
        return w.ToArray();
    }

    /// <summary>Runs work; ends the response with a final DONE, or with ERROR and a DONE marked as failed.</summary>
    static bool Guard(TokenWriter w, bool proc, Action work)
    {
        try
        {
            work();
            if (!proc) w.Done(false, 0, 0, 0);
            return true;
        }
        catch (Exception e)
        {
            string text = e is SqliteException se ? se.Message.Replace($"SQLite Error {se.SqliteErrorCode}: ", "").Trim('.', '\'')
                : e is SqlError ? e.Message : $"SQL Server stand-in: {e.Message}";
            // Every error goes out as number 50000, severity 16. SQL Server instead sends each
            // failure's own error number and severity, such as 2627 for a duplicate key.
            w.Message(true, 50000, 16, text);
            w.Done(proc ? TokenWriter.DoneProc : TokenWriter.Done_, TokenWriter.DoneError, 0, 0);
            return false;
        }
    }

    /// <summary>
    /// Any user, password and database name is accepted. SQL Server rejects bad credentials or a
    /// database it does not have.
    /// </summary>
    void Login(byte[] m, TokenWriter w)
    {
        uint tds = BitConverter.ToUInt32(m, 4);
        packetSize = Math.Clamp(BitConverter.ToInt32(m, 8), 512, 32767);
        int dbOff = BitConverter.ToUInt16(m, 68), dbLen = BitConverter.ToUInt16(m, 70);
        string db = dbLen > 0 ? Encoding.Unicode.GetString(m, dbOff, dbLen * 2) : "master";
        w.EnvChange(1, db, "master");
        w.EnvChange(7, TokenWriter.Collation, Array.Empty<byte>());
        w.EnvChange(2, "us_english", "");
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.LoginAck(tds >= 0x74000004 ? 0x74000004 : tds);
        w.Done(false, 0, 0, 0);
    }

    static void SkipHeaders(Reader r) => r.Pos += BitConverter.ToInt32(r.Buf, 0);

    void Transaction(Reader r, TokenWriter w)
    {
        SkipHeaders(r);
        int req = r.U16();
        Guard(w, false, () =>
        {
            var id = BitConverter.GetBytes(txId);
            switch (req)
            {
                case 5: // TM_BEGIN_XACT
                    engine.Begin();
                    txId = Interlocked.Increment(ref lastTx);
                    w.EnvChange(8, BitConverter.GetBytes(txId), Array.Empty<byte>());
                    break;
                case 7: // TM_COMMIT_XACT
                    engine.Commit();
                    w.EnvChange(9, Array.Empty<byte>(), id);
                    break;
                case 8: // TM_ROLLBACK_XACT
                    engine.Rollback();
                    w.EnvChange(10, Array.Empty<byte>(), id);
                    break;
                // Only begin, commit and rollback are handled. SQL Server also takes
                // save-transaction and distributed-transaction requests, which fail here.
                default: throw new SqlError($"Transaction request {req} is not supported by the SQL Server stand-in.");
            }
        });
    }

    sealed record Param(string Name, bool Output, Kind Kind, object Value);

    /// <summary>RPC requests: sp_executesql or a stored procedure by name. A failure ends the whole message.</summary>
    void Rpcs(Reader r, TokenWriter w)
    {
        SkipHeaders(r);
        bool more = true;
        while (more && Guard(w, true, () =>
        {
            int nameLen = r.U16();
            // Only well-known procedure ID 10 (sp_executesql) is recognised. SQL Server also
            // serves the other IDs, such as sp_prepexec, which here become a procedure named '?'.
            string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Str(nameLen);
            proc = proc.Split('.')[^1].Trim('[', ']');
            r.U16(); // option flags
            var ps = new List<Param>();
            while (r.Pos < r.Buf.Length && r.Buf[r.Pos] is not (0x80 or 0xFF or 0xFE)) ps.Add(ReadParam(r));
            more = r.Pos < r.Buf.Length; // a batch separator, then the next RPC
            r.Pos++;
            var args = ps.Where(p => p.Name != "").ToDictionary(p => p.Name.ToLowerInvariant(), p => p.Value);
            Ctx ctx;
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                ctx = new Ctx { InProc = true };
                foreach (var (k, v) in args) ctx.Vals[k] = Conv.Numeric(v);
                engine.Batch((string)ps[0].Value, ctx, w);
            }
            else ctx = engine.Proc(proc, args, w);
            // The return status is always 0. SQL Server sends the value the procedure returned.
            w.ReturnStatus(0);
            for (int i = 0; i < ps.Count; i++)
                if (ps[i].Output)
                {
                    ctx.Vals.TryGetValue(ps[i].Name.ToLowerInvariant(), out var v);
                    w.ReturnValue(i, ps[i].Name, ps[i].Kind == Kind.Text && Conv.Str(v)?.Length > 4000 ? Kind.LongText : ps[i].Kind, v);
                }
            w.Done(TokenWriter.DoneProc, more ? TokenWriter.DoneMore : (ushort)0, 0, 0);
        })) { }
    }

    /// <summary>One RPC parameter: name, status, TYPE_INFO and value, converted to what SQLite stores.</summary>
    static Param ReadParam(Reader r)
    {
        string name = r.Str(r.U8());
        bool output = (r.U8() & 1) != 0;
        byte t = r.U8();
        int len = 0, scale = 0;
        switch (t)
        {
            case 0x26 or 0x6D or 0x68 or 0x6F or 0x6E or 0x24: len = r.U8(); break; // INTN FLTN BITN DATETIMN MONEYN GUID
            case 0x6A or 0x6C: r.U8(); r.U8(); scale = r.U8(); break; // DECIMALN NUMERICN: length, precision, scale
            case 0x2A or 0x29 or 0x2B: scale = r.U8(); break; // DATETIME2N TIMEN DATETIMEOFFSETN
            case 0xE7 or 0xA7 or 0xEF or 0xAF: len = r.U16(); r.Pos += 5; break; // (N)VARCHAR (N)CHAR + collation
            case 0xA5 or 0xAD: len = r.U16(); break; // VARBINARY BINARY
            case 0x63 or 0x23: r.Pos += 4 + 5; break; // NTEXT TEXT + collation
            case 0x22: r.Pos += 4; break; // IMAGE
        }
        bool unicode = t is 0xE7 or 0xEF or 0x63;
        Kind kind = t switch
        {
            0x26 or 0x30 or 0x34 or 0x38 => len == 8 ? Kind.BigInt : Kind.Int,
            0x7F => Kind.BigInt,
            0x68 or 0x32 => Kind.Bit,
            0x6F or 0x3D or 0x3A or 0x2A or 0x28 or 0x2B => Kind.Date,
            0x6D or 0x3B or 0x3E or 0x6A or 0x6C or 0x6E or 0x3C or 0x7A => Kind.Float,
            _ => len == 0xFFFF ? Kind.LongText : Kind.Text,
        };
        object v = t switch
        {
            0x30 => (long)r.U8(),
            0x32 => (long)r.U8(),
            0x34 => (long)r.Int(2),
            0x38 => (long)r.Int(4),
            0x7F => r.Int(8),
            0x3B => (double)BitConverter.ToSingle(r.Take(4)),
            0x3E => BitConverter.ToDouble(r.Take(8)),
            0x3D => DateTimeValue(r, 8),
            0x3A => DateTimeValue(r, 4),
            0x3C => MoneyValue(r, 8),
            0x7A => MoneyValue(r, 4),
            0x1F => null,
            0x22 or 0x23 or 0x63 => LongValue(r, t != 0x22, unicode),
            0xE7 or 0xA7 or 0xEF or 0xAF or 0xA5 or 0xAD => len == 0xFFFF ? Plp(r, t is 0xA5 or 0xAD, unicode) : ShortValue(r, t is 0xA5 or 0xAD, unicode),
            _ => NullableValue(r, t, scale),
        };
        if (v is string s) v = TSql.CanonIfDate(s);
        if (v is DateTime d) v = TSql.Canon(d);
        return new Param(name, output, kind, v);
    }

    static object ShortValue(Reader r, bool binary, bool unicode)
    {
        int n = r.U16();
        return n == 0xFFFF ? null : Decode(r.Take(n), binary, unicode);
    }

    static object LongValue(Reader r, bool text, bool unicode)
    {
        uint n = (uint)r.Int(4);
        return n == 0xFFFFFFFF ? null : Decode(r.Take((int)n), !text, unicode);
    }

    static object Plp(Reader r, bool binary, bool unicode)
    {
        if (r.Int(8) == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = (int)r.Int(4)) != 0;) ms.Write(r.Take(n));
        return Decode(ms.ToArray(), binary, unicode);
    }

    static object Decode(byte[] b, bool binary, bool unicode) => binary ? b : unicode ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);

    static object DateTimeValue(Reader r, int n) => n == 8
        ? new DateTime(1900, 1, 1).AddDays(r.Int(4)).AddTicks((long)Math.Round((uint)r.Int(4) * (TimeSpan.TicksPerSecond / 300.0)))
        : new DateTime(1900, 1, 1).AddDays(r.Int(2) & 0xFFFF).AddMinutes(r.Int(2) & 0xFFFF);

    static object MoneyValue(Reader r, int n) => n == 8 ? (double)((r.Int(4) << 32 | (r.Int(4) & 0xFFFFFFFF)) / 10000m) : (double)(r.Int(4) / 10000m);

    static object NullableValue(Reader r, byte t, int scale)
    {
        int n = r.U8();
        if (n == 0) return null;
        switch (t)
        {
            case 0x26: return n == 1 ? r.U8() : r.Int(n);
            case 0x68: return (long)r.U8();
            case 0x6D: return n == 4 ? BitConverter.ToSingle(r.Take(4)) : BitConverter.ToDouble(r.Take(8));
            case 0x6F: return DateTimeValue(r, n);
            case 0x6E: return MoneyValue(r, n);
            case 0x24: return new Guid(r.Take(16)).ToString();
            case 0x6A or 0x6C:
                bool positive = r.U8() == 1;
                var mag = (decimal)new BigInteger(r.Take(n - 1), isUnsigned: true) / (decimal)Math.Pow(10, scale);
                // Decimal and numeric values, and money in MoneyValue, become double, so digits
                // beyond double precision are lost. SQL Server keeps them exact.
                return (double)(positive ? mag : -mag);
            case 0x28: return new DateTime(1, 1, 1).AddDays(r.Int(3));
            case 0x29 or 0x2A or 0x2B:
                int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                var time = TimeSpan.FromTicks(r.Int(tl) * (long)Math.Pow(10, 7 - scale));
                if (t == 0x29) return time.ToString();
                var d = new DateTime(1, 1, 1).AddDays(r.Int(3)) + time;
                // Adding the offset leaves local time and drops the offset itself, which SQL
                // Server's datetimeoffset keeps.
                if (t == 0x2B) d = d.AddMinutes((short)r.Int(2));
                return d;
            default: throw new SqlError($"TDS type 0x{t:X2} is not supported by the SQL Server stand-in.");
        }
    }

    sealed class Reader
    {
        public readonly byte[] Buf;
        public int Pos;
        public Reader(byte[] b) => Buf = b;
        public byte U8() => Buf[Pos++];
        public int U16() { int v = Buf[Pos] | Buf[Pos + 1] << 8; Pos += 2; return v; }
        public byte[] Take(int n) { var b = Buf[Pos..(Pos + n)]; Pos += n; return b; }
        public string Str(int chars) => Encoding.Unicode.GetString(Take(chars * 2));

        /// <summary>Little-endian signed integer of n bytes.</summary>
        public long Int(int n)
        {
            long v = 0;
            for (int i = 0; i < n; i++) v |= (long)Buf[Pos + i] << (8 * i);
            Pos += n;
            return n < 8 && (v >> (8 * n - 1) & 1) != 0 ? v - (1L << (8 * n)) : v;
        }
    }
}
