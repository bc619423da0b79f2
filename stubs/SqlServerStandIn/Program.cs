// Stand-in for Microsoft SQL Server (the database server the program's System.Data.SqlClient code talks to).
// A TDS 7.4 server on 127.0.0.1 that Mono 6.8's SqlClient logs into; every statement it receives is
// translated from T-SQL (Session.cs) and run in SQLite. Usage:
//   dotnet SqlServerStandIn.dll <port> <sqlite-db-file> [<init.sql>]
// A new database file is first filled by init.sql (T-SQL batches separated by lines holding only GO).
// Prints "ready" once listening. STANDIN_TRACE=1 logs the SQLite statements to stderr.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2) { Console.Error.WriteLine("usage: SqlServerStandIn <port> <sqlite-db-file> [<init.sql>]"); return 2; }
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        int port = int.Parse(args[0]);
        string file = Path.GetFullPath(args[1]);
        bool fresh = !File.Exists(file);
        using (var s = new Session(file))
        {
            s.Exec("PRAGMA journal_mode=WAL");
            if (fresh && args.Length > 2)
            {
                s.Begin();
                int n = 0;
                foreach (string batch in Regex.Split(File.ReadAllText(args[2]), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    n++;
                    var err = s.Execute(batch, null).FirstOrDefault(r => r.Error != null);
                    if (err == null) continue;
                    Console.Error.WriteLine(args[2] + ": batch " + n + ": " + err.Error.Message);
                    s.Rollback();
                    s.Dispose();
                    foreach (var f in new[] { file, file + "-wal", file + "-shm" }) File.Delete(f);
                    return 1;
                }
                s.Commit();
            }
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("ready");
        Console.Out.Flush();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() =>
            {
                try { new Tds(client, file).Run(); }
                catch (Exception e) { if (e is not IOException) Console.Error.WriteLine(e); }
            }) { IsBackground = true }.Start();
        }
    }
}

static class Dates
{
    static readonly CultureInfo Zh = CultureInfo.GetCultureInfo("zh-CN");
    public static string Canon(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
    public static bool TryParse(string s, out DateTime d) =>
        DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)
        || DateTime.TryParse(s, Zh, DateTimeStyles.AllowWhiteSpaces, out d);
}

enum Kind { Int, Bit, Float, Dec, Date, Str, NStr, Bin }

/// <summary>A result column: its declared T-SQL type (from the table's CREATE text, or SQL Server's type of an
/// expression) decides the TDS type, so a DataSet sees Int32, Decimal, DateTime, String, Byte[].</summary>
sealed class Col
{
    public string Name, Decl;
    public Kind Kind;
    public int Size, Prec, Scale, Pad;
    public bool Max;

    public static string Base(string decl) => (decl.Contains('(') ? decl[..decl.IndexOf('(')] : decl).Trim().ToLowerInvariant();
    public static List<int> Args(string decl) => decl.Contains('(')
        ? decl[(decl.IndexOf('(') + 1)..].TrimEnd(')', ' ').Split(',').Select(a => int.TryParse(a.Replace(" ", ""), out int v) ? v : 0).ToList()
        : new List<int>();

    public void Resolve(List<object[]> rows, int i)
    {
        string b = Decl == null ? "" : Base(Decl);
        var a = Decl == null ? new List<int>() : Args(Decl);
        var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
        (Kind, Size, Prec, Scale) = b switch
        {
            "int" or "integer" => (Kind.Int, 4, 0, 0),
            "bigint" => (Kind.Int, 8, 0, 0),
            "smallint" => (Kind.Int, 2, 0, 0),
            "tinyint" => (Kind.Int, 1, 0, 0),
            "bit" => (Kind.Bit, 1, 0, 0),
            "float" or "real" or "double" => (Kind.Float, 8, 0, 0),
            "decimal" or "numeric" => (Kind.Dec, 17, a.Count > 0 ? a[0] : 18, a.Count > 1 ? a[1] : 0),
            "money" => (Kind.Dec, 17, 19, 4),
            "smallmoney" => (Kind.Dec, 17, 10, 4),
            "char" or "varchar" or "text" => (Kind.Str, 0, 0, 0),
            "nchar" or "nvarchar" or "ntext" => (Kind.NStr, 0, 0, 0),
            "image" or "varbinary" or "binary" or "blob" => (Kind.Bin, 0, 0, 0),
            _ when b.Contains("date") => (Kind.Date, 8, 0, 0),
            _ when vals.Count == 0 => (Kind.Str, 0, 0, 0),
            _ when vals.All(v => v is long) => (Kind.Int, vals.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? 4 : 8, 0, 0),
            _ when vals.All(v => v is long or double) => (Kind.Float, 8, 0, 0),
            _ when vals.All(v => v is byte[]) => (Kind.Bin, 0, 0, 0),
            _ => (Kind.Str, 0, 0, 0)
        };
        if (b is "char" or "nchar" && a.Count > 0) Pad = a[0];
        // A character column is described as a (max) type only when some value in this result
        // exceeds 8000 bytes, so a varchar(max) column holding short values goes out as
        // varchar(8000); SQL Server decides by the declared type.
        if (Kind is Kind.Str or Kind.NStr) Max = rows.Any(r => (Bytes(r[i])?.Length ?? 0) > 8000);
    }

    public static readonly Encoding Gbk = Encoding.GetEncoding(936);

    public static string Text(object v) => v switch
    {
        null => null,
        byte[] b => Gbk.GetString(b),
        double d => d.ToString("R", CultureInfo.InvariantCulture),
        _ => Convert.ToString(v, CultureInfo.InvariantCulture)
    };

    public byte[] Bytes(object v)
    {
        string s = Text(v);
        if (s == null) return null;
        if (Pad > s.Length) s = s.PadRight(Pad);
        return Kind == Kind.NStr ? Encoding.Unicode.GetBytes(s) : Gbk.GetBytes(s);
    }

    static decimal? Number(object v)
    {
        try
        {
            return v switch
            {
                long l => l,
                double d => (decimal)d,
                string s when s.Trim() == "" => 0,
                string s when decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var m) => m,
                _ => null
            };
        }
        catch (OverflowException) { return null; }
    }

    public void WriteType(W w)
    {
        switch (Kind)
        {
            case Kind.Int: w.U8(0x26); w.U8((byte)Size); break;
            case Kind.Bit: w.U8(0x68); w.U8(1); break;
            // Real goes out as an 8-byte float, where SQL Server describes real with length 4, so
            // a DataSet sees Double here instead of Single.
            case Kind.Float: w.U8(0x6D); w.U8(8); break;
            // Money and smallmoney are sent as DECIMALN with scale 4, where SQL Server sends its
            // own money type; both reach a DataSet as Decimal.
            case Kind.Dec: w.U8(0x6A); w.U8(17); w.U8((byte)Prec); w.U8((byte)Scale); break;
            // Every type whose name contains "date" is described as an 8-byte datetime with its
            // 1/300-second ticks, while SQL Server sends date, datetime2 and datetimeoffset as
            // their own types and precisions.
            case Kind.Date: w.U8(0x6F); w.U8(8); break;
            case Kind.Str:
            case Kind.NStr: w.U8(Kind == Kind.Str ? (byte)0xA7 : (byte)0xE7); w.U16(Max ? 0xFFFF : 8000); w.Raw(Tds.Collation); break;
            // Binary and varbinary are described as the image type with a text pointer, while SQL
            // Server sends them as their own binary types; the value still arrives as Byte[].
            case Kind.Bin: w.U8(0x22); w.I32(0x7FFFFFFF); w.U8(1); w.UsVarchar("t"); break;
        }
    }

    public void WriteValue(W w, object v)
    {
        switch (Kind)
        {
            case Kind.Int:
            case Kind.Bit:
                var n = Number(v);
                if (n == null) { w.U8(0); break; }
                long x = (long)decimal.Truncate(n.Value);
                w.U8((byte)Size);
                if (Kind == Kind.Bit) w.U8(x != 0 ? (byte)1 : (byte)0);
                else w.Raw(BitConverter.GetBytes(x).AsSpan(0, Size).ToArray());
                break;
            case Kind.Float:
                var f = Number(v);
                if (f == null) { w.U8(0); break; }
                w.U8(8); w.Raw(BitConverter.GetBytes(v is double d ? d : (double)f.Value));
                break;
            case Kind.Dec:
                var m = Number(v);
                if (m == null) { w.U8(0); break; }
                var mag = BigInteger.Abs(new BigInteger(decimal.Round(m.Value, Math.Min(Scale, 28), MidpointRounding.AwayFromZero) * (decimal)Math.Pow(10, Math.Min(Scale, 28))));
                var bytes = new byte[16];
                mag.ToByteArray(true).CopyTo(bytes, 0);
                w.U8(17); w.U8(m.Value < 0 ? (byte)0 : (byte)1); w.Raw(bytes);
                break;
            case Kind.Date:
                if (!(v is string s && Dates.TryParse(s, out var dt))) { w.U8(0); break; }
                uint ticks = (uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                if (ticks >= 25920000) { days++; ticks = 0; }
                w.U8(8); w.I32(days); w.I32((int)ticks);
                break;
            case Kind.Str:
            case Kind.NStr:
                var b = Bytes(v);
                if (Max) w.Plp(b);
                else if (b == null) w.U16(0xFFFF);
                else { w.U16(b.Length); w.Raw(b); }
                break;
            case Kind.Bin:
                var blob = v as byte[] ?? (v == null ? null : Gbk.GetBytes(Text(v)));
                if (blob == null) { w.U8(0); break; }
                w.U8(16); w.Raw(new byte[24]); w.I32(blob.Length); w.Raw(blob);
                break;
        }
    }
}

/// <summary>Little-endian TDS token writer.</summary>
sealed class W
{
    readonly MemoryStream m = new();
    public void U8(byte b) => m.WriteByte(b);
    public void U16(int v) { m.WriteByte((byte)v); m.WriteByte((byte)(v >> 8)); }
    public void I32(int v) => m.Write(BitConverter.GetBytes(v));
    public void I64(long v) => m.Write(BitConverter.GetBytes(v));
    public void Raw(byte[] b) => m.Write(b);
    public void BVarchar(string s) { U8((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void UsVarchar(string s) { U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void Plp(byte[] b)
    {
        if (b == null) { I64(-1); return; }
        I64(b.Length);
        if (b.Length > 0) { I32(b.Length); Raw(b); }
        I32(0);
    }
    public int Length => (int)m.Length;
    public byte[] ToArray() => m.ToArray();
}

/// <summary>Reads a request payload.</summary>
sealed class R(byte[] d)
{
    public int Pos;
    public bool More => Pos < d.Length;
    public byte Peek => d[Pos];
    public byte U8() => d[Pos++];
    public int U16() { Pos += 2; return d[Pos - 2] | d[Pos - 1] << 8; }
    public int I32() { Pos += 4; return BitConverter.ToInt32(d, Pos - 4); }
    public byte[] Bytes(int n) { Pos += n; return d[(Pos - n)..Pos]; }
    public string BVarchar() => Encoding.Unicode.GetString(Bytes(U8() * 2));
    public byte[] Plp()
    {
        long total = BitConverter.ToInt64(Bytes(8));
        if (total == -1) return null;
        var ms = new MemoryStream();
        for (int n = I32(); n > 0; n = I32()) ms.Write(Bytes(n));
        return ms.ToArray();
    }
}

/// <summary>One client connection: PRELOGIN, LOGIN7, SQL batches, RPC sp_executesql and transaction requests.</summary>
sealed class Tds(TcpClient client, string file)
{
    public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };   // LCID 0x0804 → code page 936
    static long txCounter;
    NetworkStream ns;
    Session db;
    byte packetId;
    byte[] tx = Array.Empty<byte>();

    public void Run()
    {
        using (client)
        using (db = new Session(file))
        {
            ns = client.GetStream();
            while (Read(out byte type, out byte status, out byte[] data))
            {
                if ((status & 0x08) != 0) db.Rollback();
                var w = new W();
                try
                {
                    switch (type)
                    {
                        case 0x12: w.Raw(Convert.FromHexString("00001A00060100200001020021000103002200000400220001FF100010000000020000")); break;
                        case 0x10: Login(data, w); break;
                        case 0x01: Results(w, db.Execute(Encoding.Unicode.GetString(data, BitConverter.ToInt32(data), data.Length - BitConverter.ToInt32(data)), null), false); break;
                        case 0x03: Rpc(data, w); break;
                        case 0x0E: Tran(data, w); break;
                        case 0x06: Done(w, 0xFD, 0x20, 0, 0); break;
                        default: throw new TsqlError(50000, "Unsupported TDS request type " + type);
                    }
                }
                catch (Exception e)
                {
                    w = new W();
                    Error(w, (e as TsqlError)?.Number ?? 50000, e.Message);
                    Done(w, 0xFD, 0x02, 0, 0);
                }
                Send(w.ToArray());
            }
        }
    }

    bool Read(out byte type, out byte status, out byte[] data)
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        type = status = 0;
        data = null;
        for (bool first = true; ; first = false)
        {
            if (!Fill(h)) return false;
            if (first) { type = h[0]; status = h[1]; }
            var buf = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(buf)) return false;
            ms.Write(buf);
            if ((h[1] & 1) != 0) break;
        }
        data = ms.ToArray();
        return true;
    }

    bool Fill(byte[] b)
    {
        for (int o = 0; o < b.Length;)
        {
            int n = ns.Read(b, o, b.Length - o);
            if (n <= 0) return false;
            o += n;
        }
        return true;
    }

    /// <summary>Sends a reply as 4096-byte packets (the size agreed at login).</summary>
    void Send(byte[] p)
    {
        var o = new MemoryStream();
        int off = 0;
        do
        {
            int n = Math.Min(4096 - 8, p.Length - off);
            bool last = off + n >= p.Length;
            o.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x33, ++packetId, 0 });
            o.Write(p, off, n);
            off += n;
        } while (off < p.Length);
        ns.Write(o.ToArray());
    }

    void Login(byte[] d, W w)
    {
        // The user name and password in the login record are never read, so any credentials log
        // in, unlike SQL Server; a login naming no database gets calnotra rather than the login's
        // default database.
        int off = d[68] | d[69] << 8, len = d[70] | d[71] << 8;
        string dbName = len > 0 ? Encoding.Unicode.GetString(d, off, len * 2) : "calnotra";
        EnvChange(w, 1, dbName, "master");
        var coll = new W();
        coll.U8(7); coll.U8(5); coll.Raw(Collation); coll.U8(0);
        w.U8(0xE3); w.U16(coll.Length); w.Raw(coll.ToArray());
        var ack = new W();
        ack.U8(1); ack.Raw(new byte[] { 0x74, 0, 0, 4 }); ack.BVarchar("Microsoft SQL Server"); ack.Raw(new byte[] { 0x10, 0, 0x10, 0 });
        w.U8(0xAD); w.U16(ack.Length); w.Raw(ack.ToArray());
        // The packet size is confirmed as 4096 whatever size LOGIN7 asked for, where SQL Server
        // grants the requested size within its limits.
        EnvChange(w, 4, "4096", "4096");
        Done(w, 0xFD, 0, 0, 0);
    }

    void Rpc(byte[] d, W w)
    {
        var r = new R(d);
        r.Pos = r.I32();
        int nameLen = r.U16();
        bool exec = nameLen == 0xFFFF ? r.U16() == 10 : Encoding.Unicode.GetString(r.Bytes(nameLen * 2)).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase);
        r.U16();
        var vals = new List<(string Name, object Value)>();
        while (r.More && r.Peek is not (0xFF or 0xFE or 0x80))
        {
            string name = r.BVarchar();
            r.U8();
            vals.Add((name.ToLowerInvariant(), Param(r)));
        }
        // Every RPC except sp_executesql, such as a stored procedure called by name, is refused
        // with error 2812, whereas SQL Server runs it.
        if (!exec || vals.Count == 0) throw new TsqlError(2812, "The stand-in runs only sp_executesql.");
        var pars = new Dictionary<string, object>();
        foreach (var v in vals.Skip(2)) pars[v.Name] = v.Value;
        Results(w, db.Execute(Col.Text(vals[0].Value), pars), true);
    }

    /// <summary>One typed RPC parameter value as SQLite binds it: long, double, string, byte[] or null.</summary>
    static object Param(R r)
    {
        byte t = r.U8();
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                r.U8();
                int n = r.U8();
                if (n == 0) return null;
                var b = r.Bytes(n);
                return (t, n) switch
                {
                    (0x26, 1) => (long)b[0],
                    (0x26, 2) => (long)BitConverter.ToInt16(b),
                    (0x26, 4) => (long)BitConverter.ToInt32(b),
                    (0x26 or 0x68, _) => BitConverter.ToInt64(b.Concat(new byte[8]).Take(8).ToArray()),
                    (0x6D, 4) => (double)BitConverter.ToSingle(b),
                    (0x6D, _) => BitConverter.ToDouble(b),
                    (0x6E, 4) => BitConverter.ToInt32(b) / 10000.0,
                    (0x6E, _) => ((long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000.0,
                    (0x6F, 4) => Dates.Canon(new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))),
                    (0x6F, _) => Dates.Canon(new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3))),
                    _ => (object)new Guid(b).ToString()
                };
            }
            case 0x6A: case 0x6C:
            {
                r.U8(); r.U8();
                int scale = r.U8(), n = r.U8();
                if (n == 0) return null;
                var b = r.Bytes(n);
                var mag = new BigInteger(b.AsSpan(1), isUnsigned: true) * (b[0] == 0 ? -1 : 1);
                if (scale == 0 && mag >= long.MinValue && mag <= long.MaxValue) return (long)mag;
                return (double)mag / Math.Pow(10, scale);
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
            {
                int max = r.U16();
                if (t is not (0xA5 or 0xAD)) r.Bytes(5);
                int len = max == 0xFFFF ? 0 : r.U16();
                var b = max == 0xFFFF ? r.Plp() : len == 0xFFFF ? null : r.Bytes(len);
                return Decode(t, b);
            }
            case 0x22: case 0x23: case 0x63:
            {
                r.I32();
                if (t != 0x22) r.Bytes(5);
                int len = r.I32();
                return Decode(t, len == -1 ? null : r.Bytes(len));
            }
            default: throw new TsqlError(50000, $"Parameter type 0x{t:X2} is not supported by the stand-in.");
        }
    }

    static object Decode(byte t, byte[] b) => b == null ? null
        : t is 0xE7 or 0xEF or 0x63 ? Encoding.Unicode.GetString(b)
        : t is 0xA7 or 0xAF or 0x23 ? Col.Gbk.GetString(b)
        : b;

    void Tran(byte[] d, W w)
    {
        var r = new R(d);
        r.Pos = r.I32();
        int req = r.U16();
        var old = tx;
        // The isolation level in the begin request is not read; each transaction takes SQLite's
        // database-wide write lock instead of SQL Server's locking at the requested level.
        if (req == 5)
        {
            // A begin inside an open transaction fails in SQLite, where SQL Server nests it and
            // raises @@TRANCOUNT.
            db.Begin();
            tx = BitConverter.GetBytes(Interlocked.Increment(ref txCounter));
            EnvChange(w, 8, tx, Array.Empty<byte>());
        }
        else if (req is 7 or 8)
        {
            if (req == 7) db.Commit(); else db.Rollback();
            tx = Array.Empty<byte>();
            EnvChange(w, (byte)(req == 7 ? 9 : 10), tx, old);
        }
        Done(w, 0xFD, 0, 0, 0);
    }

    void Results(W w, List<Result> rs, bool rpc)
    {
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        for (int i = 0; i < rs.Count; i++)
        {
            var r = rs[i];
            if (r.Error != null)
            {
                Error(w, r.Error.Number, r.Error.Message);
                Done(w, done, rpc ? 0x03 : 0x02, 0, 0);
                continue;
            }
            if (r.Cols != null)
            {
                w.U8(0x81); w.U16(r.Cols.Count);
                foreach (var c in r.Cols)
                {
                    w.I32(0); w.U16(1); c.WriteType(w); w.BVarchar(c.Name.Length > 128 ? c.Name[..128] : c.Name);
                }
                foreach (var row in r.Rows)
                {
                    w.U8(0xD1);
                    for (int k = 0; k < row.Length; k++) r.Cols[k].WriteValue(w, row[k]);
                }
            }
            Done(w, done, (r.Count >= 0 ? 0x10 : 0) | (rpc || i < rs.Count - 1 ? 0x01 : 0), r.Cmd, Math.Max(0, r.Count));
        }
        if (rs.Count == 0 && !rpc) Done(w, 0xFD, 0, 0, 0);
        if (!rpc) return;
        w.U8(0x79); w.I32(0);
        Done(w, 0xFE, rs.Any(x => x.Error != null) ? 0x02 : 0, 0xE0, 0);
    }

    static void Done(W w, byte token, int status, int cmd, long count)
    {
        w.U8(token); w.U16(status); w.U16(cmd); w.I64(count);
    }

    static void Error(W w, int number, string msg)
    {
        if (msg.Length > 4000) msg = msg[..4000];
        var e = new W();
        // Every error gets state 1 and severity 16, while SQL Server gives each error its own
        // severity, 15 for a syntax error for example.
        e.I32(number); e.U8(1); e.U8(16); e.UsVarchar(msg); e.BVarchar("calnotra"); e.BVarchar(""); e.I32(1);
        w.U8(0xAA); w.U16(e.Length); w.Raw(e.ToArray());
    }

    static void EnvChange(W w, byte type, string now, string old)
    {
        var e = new W();
        e.U8(type); e.BVarchar(now); e.BVarchar(old);
        w.U8(0xE3); w.U16(e.Length); w.Raw(e.ToArray());
    }

    static void EnvChange(W w, byte type, byte[] now, byte[] old)
    {
        var e = new W();
        e.U8(type); e.U8((byte)now.Length); e.Raw(now); e.U8((byte)old.Length); e.Raw(old);
        w.U8(0xE3); w.U16(e.Length); w.Raw(e.ToArray());
    }
}
