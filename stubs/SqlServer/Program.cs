// Stands in for SQL Server: a TDS listener that hands statements to SQLite.
// Program.cs: `dotnet SqlServer.dll <port> <dbfile> [<schema.sql>]` creates the database on first start
// (running the schema batch by batch through the same T-SQL translation as client batches) and listens on 127.0.0.1.
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace SqlServerStub;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: dotnet SqlServer.dll <port> <dbfile> [<schema.sql>]");
            return 2;
        }
        string db = Path.GetFullPath(args[1]);
        if (!File.Exists(db) && !CreateDatabase(db, args.Length > 2 ? args[2] : FindSchema())) return 1;
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on {port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(new Session(client, db).Run) { IsBackground = true }.Start();
        }
    }

    /// <summary>db/schema.sql under the current directory or one of its parents (the repository root).</summary>
    static string FindSchema()
    {
        foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                if (File.Exists(Path.Combine(dir.FullName, "db", "schema.sql"))) return Path.Combine(dir.FullName, "db", "schema.sql");
        return null;
    }

    static bool CreateDatabase(string db, string schema)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(db));
        if (schema == null) { Console.Error.WriteLine("no db/schema.sql found: starting with an empty database"); return true; }
        string error = null;
        using (var engine = new Engine(db))
        {
            var batches = Regex.Split(File.ReadAllText(schema), @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            foreach (var batch in batches.Where(b => b.Trim().Length > 0))
            {
                var w = new TokenWriter();
                try { engine.Batch(batch, new Ctx(), w); }
                catch (Exception e) { w.Error = e.Message; }
                if (w.Error == null) continue;
                error = $"{schema}: {w.Error}\nin batch:\n{batch.Trim()}";
                break;
            }
        }
        if (error == null) return true;
        Console.Error.WriteLine(error);
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        foreach (var f in new[] { db, db + "-wal", db + "-shm" }) File.Delete(f);
        return false;
    }
}
