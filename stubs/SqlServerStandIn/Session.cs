// Part of the SQL Server stand-in (see Program.cs): one connection's SQLite session. Translates each
// T-SQL statement the program sends into SQLite and runs it; declared column types stay in SQLite's own
// schema (CREATE TABLE text), which is the type catalog the results are typed from.
using System.Globalization;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

/// <summary>Outcome of one statement: rows (Cols != null), a DML row count (Count >= 0), or an error.</summary>
sealed class Result
{
    public byte Cmd;               // DONE CurCmd: 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update, 0 other
    public long Count = -1;
    public List<Col> Cols;
    public List<object[]> Rows;
    public TsqlError Error;
}

sealed class Session : IDisposable
{
    static readonly bool Trace = Environment.GetEnvironmentVariable("STANDIN_TRACE") == "1";
    const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";
    const string Tables = "(SELECT name COLLATE NOCASE AS TABLE_NAME,'calnotra' AS TABLE_CATALOG,'dbo' AS TABLE_SCHEMA,"
        + "'BASE TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite%')";
    const string Columns = "(SELECT m.name COLLATE NOCASE AS TABLE_NAME,p.name COLLATE NOCASE AS COLUMN_NAME,"
        + "lower(rtrim(substr(p.type,1,instr(p.type||'(','(')-1))) AS DATA_TYPE,p.cid+1 AS ORDINAL_POSITION,"
        + "'calnotra' AS TABLE_CATALOG,'dbo' AS TABLE_SCHEMA FROM sqlite_master m,pragma_table_info(m.name) p "
        + "WHERE m.type='table' AND m.name NOT LIKE 'sqlite%')";

    readonly SqliteConnection conn;
    readonly sqlite3 h;
    Dictionary<string, object> pars = new();

    public Session(string file)
    {
        conn = new SqliteConnection("Data Source=" + file + ";Pooling=False");
        conn.Open();
        h = conn.Handle;
        // A connection waits at most 10 seconds for another connection's SQLite lock and then
        // fails, whereas SQL Server by default waits for a blocking lock without limit.
        Exec("PRAGMA foreign_keys=ON; PRAGMA busy_timeout=10000; PRAGMA synchronous=NORMAL");
        conn.CreateFunction("len", (object o) => Null(o) ? null : (object)Text(o).TrimEnd(' ').Length);
        conn.CreateFunction("t_right", (object o, long n) => Null(o) ? null : Text(o)[Math.Max(0, Text(o).Length - (int)n)..]);
        conn.CreateFunction("t_conv", (object o, string kind) => Coerce(o, kind));
        conn.CreateFunction("datediff", (string unit, object a, object b) => Null(a) || Null(b) ? null : (object)DateDiff(unit, Text(a), Text(b)));
        foreach (var (name, pop) in new[] { ("stdev", 1), ("stdevp", 0) })
            conn.CreateAggregate(name, (0L, 0.0, 0.0),
                ((long n, double s, double q) a, object x) => Null(x) ? a : (a.n + 1, a.s + Convert.ToDouble(x), a.q + Convert.ToDouble(x) * Convert.ToDouble(x)),
                a => a.Item1 > pop ? (object)Math.Sqrt(Math.Max(0, (a.Item3 - a.Item2 * a.Item2 / a.Item1) / (a.Item1 - pop))) : null);
    }

    static bool Null(object o) => o == null || o is DBNull;

    /// <summary>A string stored into an int (i), decimal/float (d) or datetime (t) column converts as SQL Server
    /// converts it, or fails; datetimes are kept as 'yyyy-MM-dd HH:mm:ss.fff' text so they compare with strings.</summary>
    static object Coerce(object o, string kind)
    {
        if (o is not string s) return Null(o) ? null : o;
        s = s.Trim();
        if (kind == "t")
            return s == "" ? "1900-01-01 00:00:00.000" : Dates.TryParse(s, out var d) ? Dates.Canon(d)
                : throw new TsqlError(241, "Conversion failed when converting date and/or time from character string.");
        if (kind == "i" && s == "") return 0L;
        if (kind == "i" && long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long l)) return l;
        // Decimal and float values are stored as SQLite integers or doubles, so digits beyond a
        // double's precision are lost where SQL Server's decimal keeps them exactly.
        if (kind == "d" && decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var m))
            return m == decimal.Truncate(m) && Math.Abs(m) < long.MaxValue ? (long)m : (double)m;
        throw new TsqlError(245, kind == "i" ? "Conversion failed when converting the varchar value '" + s + "' to data type int."
            : "Error converting data type varchar to numeric.");
    }

    static string Text(object o) => Convert.ToString(o, CultureInfo.InvariantCulture);

    /// <summary>datediff(unit, a, b): the number of unit boundaries (year, month, day) crossed from a to b, as SQL Server counts.</summary>
    static long DateDiff(string unit, string a, string b)
    {
        if (!Dates.TryParse(a, out var x) || !Dates.TryParse(b, out var y))
            throw new TsqlError(241, "Conversion failed when converting date and/or time from character string.");
        // Only year and month are counted as their own units; every other unit, hour, minute and
        // week included, is counted in days, unlike SQL Server's DATEDIFF, which counts boundaries
        // of the unit asked for.
        return unit.ToLowerInvariant() switch
        {
            "year" or "yy" or "yyyy" => y.Year - x.Year,
            "month" or "mm" or "m" => (y.Year - x.Year) * 12 + y.Month - x.Month,
            _ => (long)(y.Date - x.Date).TotalDays
        };
    }

    public void Dispose() => conn.Dispose();

    // ---------------------------------------------------------------- transactions
    public bool InTran => raw.sqlite3_get_autocommit(h) == 0;
    public void Begin() => Exec("BEGIN IMMEDIATE");
    public void Commit() { if (InTran) Exec("COMMIT"); }
    public void Rollback() { if (InTran) Exec("ROLLBACK"); }

    // ---------------------------------------------------------------- batches
    /// <summary>Runs a T-SQL batch; stops at the first failing statement (its Result carries the error).</summary>
    public List<Result> Execute(string sql, Dictionary<string, object> parameters)
    {
        pars = parameters ?? new Dictionary<string, object>();
        var results = new List<Result>();
        foreach (var st in Tsql.Split(Tsql.Lex(sql)))
        {
            try { results.Add(Run(st)); }
            catch (Exception e)
            {
                results.Add(new Result { Error = e as TsqlError ?? new TsqlError(50000, e.Message) });
                // Any failing statement ends the rest of the batch here, while SQL Server without
                // XACT_ABORT reports a statement-level error such as a constraint violation and
                // goes on with the next statement.
                break;
            }
        }
        return results;
    }

    Result Run(List<Tok> s)
    {
        Common(s);
        // SET options and USE are accepted and ignored, so every session keeps SQLite's behavior
        // and the one database file, whereas SQL Server applies the option or switches database.
        if (s.Count == 0 || s[0].Is("set") || s[0].Is("use")) return new Result();
        if (s[0].Is("exec") || s[0].Is("execute")) s.RemoveAt(0);
        if (s[0].Is("sp_rename")) return Ddl(Rename(s));
        if (s[0].Is("create") && s.Count > 2 && s[1].Is("table")) return Ddl(new List<string> { CreateTable(s) });
        if (s[0].Is("alter") && s.Count > 2 && s[1].Is("table")) return Atomic(() => AlterTable(s));
        if (s[0].Is("create") && s.Any(t => t.Is("index"))) return Ddl(new List<string> { Tsql.Join(s.Take(Tsql.Close(s, s.FindIndex(t => t.Op("("))) + 1)) });
        if (s[0].Is("select")) return Query(s);
        if (s[0].Is("insert")) return Dml(Insert(s), 0xC3);
        if (s[0].Is("update")) return Dml(Update(s), 0xC5);
        if (s[0].Is("delete"))
        {
            if (s.Count > 1 && !s[1].Is("from")) s.Insert(1, Tok.W("FROM"));
            return Dml(Tsql.Join(s), 0xC4);
        }
        if (s[0].Is("drop")) return Ddl(new List<string> { Tsql.Join(s) });
        throw new TsqlError(102, "Statement not supported by the SQL Server stand-in: " + Tsql.Join(s));
    }

    /// <summary>Rewrites that apply to every statement: dbo., CLUSTERED, @@IDENTITY, getdate(), right(), TOP, catalog views.</summary>
    static void Common(List<Tok> s)
    {
        for (int i = 0; i < s.Count; i++)
        {
            Tok t = s[i], next = i + 1 < s.Count ? s[i + 1] : null;
            if (t.IsName && t.T.Equals("dbo", StringComparison.OrdinalIgnoreCase) && next != null && next.Op(".")) { s.RemoveRange(i--, 2); continue; }
            if (t.Is("clustered") || t.Is("nonclustered")) { s.RemoveAt(i--); continue; }
            // last_insert_rowid() gives the rowid of the connection's last insert into any
            // ordinary table, identity column or not, while SQL Server's @@IDENTITY is NULL after
            // an insert into a table without an identity column.
            if (t.K == K.Param && t.T.Equals("@@identity", StringComparison.OrdinalIgnoreCase)) s[i] = Tok.W("last_insert_rowid()");
            if (next != null && next.Op("("))
            {
                if (t.Is("getdate") && i + 2 < s.Count && s[i + 2].Op(")")) { s.RemoveRange(i, 3); s.Insert(i, Tok.W(Now)); }
                else if (t.Is("right")) s[i] = Tok.W("t_right");
                else if (t.Is("datediff") && i + 2 < s.Count && s[i + 2].K == K.Word) s[i + 2] = new Tok(K.Str, s[i + 2].T);
            }
            if (t.Is("information_schema") && next != null && next.Op(".") && i + 2 < s.Count)
            {
                // Any INFORMATION_SCHEMA view other than TABLES is answered with the column list,
                // where SQL Server has many distinct views.
                string view = s[i + 2].T.ToUpperInvariant() == "TABLES" ? Tables : Columns;
                s.RemoveRange(i, 3);
                s.Insert(i, Tok.W(view));
            }
            if (t.Is("top") && i > 0 && next != null)
            {
                int n = next.Op("(") ? 4 : 2;
                string count = next.Op("(") ? s[i + 2].T : next.T;
                s.RemoveRange(i, n);
                int d = 0, k = i;
                for (; k < s.Count; k++)
                {
                    if (s[k].Op("(")) d++;
                    else if (s[k].Op(")") && d-- == 0) break;
                }
                s.Insert(k, Tok.W("LIMIT"));
                s.Insert(k + 1, new Tok(K.Num, count));
                i--;
            }
        }
    }

    // ---------------------------------------------------------------- SELECT
    Result Query(List<Tok> s)
    {
        var (hints, names) = SelectList(s);
        var r = new Result { Cmd = 0xC1, Rows = new List<object[]>(), Cols = new List<Col>() };
        Step(Tsql.Join(s), stmt =>
        {
            int n = raw.sqlite3_column_count(stmt);
            if (r.Cols.Count == 0)
                for (int i = 0; i < n; i++)
                {
                    bool hinted = hints != null && hints.Length == n;
                    r.Cols.Add(new Col
                    {
                        Name = hinted && names[i] != null ? names[i] : raw.sqlite3_column_name(stmt, i).utf8_to_string(),
                        Decl = (hinted ? hints[i] : null) ?? raw.sqlite3_column_decltype(stmt, i).utf8_to_string()
                    });
                }
            if (raw.sqlite3_stmt_busy(stmt) == 0) return;
            var row = new object[n];
            for (int i = 0; i < n; i++)
                row[i] = raw.sqlite3_column_type(stmt, i) switch
                {
                    raw.SQLITE_INTEGER => raw.sqlite3_column_int64(stmt, i),
                    raw.SQLITE_FLOAT => raw.sqlite3_column_double(stmt, i),
                    raw.SQLITE_TEXT => raw.sqlite3_column_text(stmt, i).utf8_to_string(),
                    raw.SQLITE_BLOB => raw.sqlite3_column_blob(stmt, i).ToArray(),
                    _ => null
                };
            r.Rows.Add(row);
        });
        for (int i = 0; i < r.Cols.Count; i++) r.Cols[i].Resolve(r.Rows, i);
        r.Count = r.Rows.Count;
        return r;
    }

    /// <summary>SQL Server's types and names for computed select items (count → int, @@IDENTITY → numeric(38,0), …).</summary>
    (string[], string[]) SelectList(List<Tok> s)
    {
        int from = -1, d = 0, end = s.Count;
        for (int i = 1; i < s.Count; i++)
        {
            if (s[i].Op("(")) d++;
            else if (s[i].Op(")")) d--;
            else if (d == 0 && (s[i].Is("from") || s[i].Is("where") || s[i].Is("group") || s[i].Is("order") || s[i].Is("limit") || s[i].Is("union")))
            {
                if (s[i].Is("from")) from = i;
                end = i;
                break;
            }
        }
        string table = null;
        for (int i = from; i >= 0 && i + 1 < s.Count && table == null; i++)
            if (s[i].Is("from") && s[i + 1].IsName && !s[i + 1].T.StartsWith('(')) table = s[i + 1].T;
        var items = Tsql.Commas(s.GetRange(1, end - 1).Where(t => !t.Is("distinct")).ToList());
        var hints = new string[items.Count];
        var names = new string[items.Count];
        for (int k = 0; k < items.Count; k++)
        {
            var it = items[k];
            if (it.Count == 0 || it[^1].Op("*")) return (null, null);
            string alias = null;
            if (it.Count >= 2 && it[^2].Is("as")) { alias = it[^1].T; it = it.GetRange(0, it.Count - 2); }
            else if (it.Count >= 2 && (it[^1].IsName || it[^1].K == K.Str) && (it[^2].Op(")") || it[^2].K != K.Op)) { alias = it[^1].T; it = it.GetRange(0, it.Count - 1); }
            bool column = it.Count == 1 && it[0].IsName && !it[0].T.Contains('(') || it.Count == 3 && it[1].Op(".");
            names[k] = alias ?? (column ? null : "");
            string f = it.Count > 1 && it[1].Op("(") ? it[0].T.ToLowerInvariant() : it.Count == 1 ? it[0].T : "";
            string arg = it.Count == 4 && it[2].IsName ? ColType(table, it[2].T) : null;
            string argBase = arg == null ? "" : Col.Base(arg);
            int scale = arg == null ? 0 : Col.Args(arg).ElementAtOrDefault(1);
            hints[k] = f switch
            {
                "last_insert_rowid()" when it.Count == 1 => "numeric(38,0)",
                Now when it.Count == 1 => "datetime",
                "count" or "len" => "int",
                "max" or "min" => arg,
                "sum" => argBase is "decimal" or "numeric" ? "decimal(38," + scale + ")" : argBase.EndsWith("int") ? argBase : null,
                "avg" => argBase is "decimal" or "numeric" ? "decimal(38," + Math.Max(6, scale) + ")" : argBase.EndsWith("int") ? argBase : null,
                _ => null
            };
        }
        return (hints, names);
    }

    // ---------------------------------------------------------------- INSERT / UPDATE
    /// <summary>Adds the column list SQL Server implies (all but the identity) and converts values to the column types.</summary>
    string Insert(List<Tok> s)
    {
        int ti = s[1].Is("into") ? 2 : 1;
        if (ti == 1) s.Insert(1, Tok.W("INTO"));
        ti = 2;
        var info = TableInfo(s[ti].T);
        List<string> cols;
        if (ti + 1 < s.Count && s[ti + 1].Op("(") && !s[ti + 2].Is("select"))
            cols = Tsql.Commas(s.GetRange(ti + 2, Tsql.Close(s, ti + 1) - ti - 2)).Select(c => c[^1].T).ToList();
        else
        {
            cols = info.Where(c => !c.Identity).Select(c => c.Name).ToList();
            var list = new List<Tok> { Tok.O("(") };
            foreach (var c in cols) { if (list.Count > 1) list.Add(Tok.O(",")); list.Add(Tok.N(c)); }
            list.Add(Tok.O(")"));
            s.InsertRange(ti + 1, list);
        }
        int v = s.FindIndex(t => t.Is("values"));
        if (v < 0) return Tsql.Join(s);
        var o = s.GetRange(0, v + 1);
        foreach (var group in Tsql.Commas(s.GetRange(v + 1, s.Count - v - 1)))
        {
            if (o.Count > v + 1) o.Add(Tok.O(","));
            var items = Tsql.Commas(group.GetRange(1, group.Count - 2));
            o.Add(Tok.O("("));
            for (int i = 0; i < items.Count; i++)
            {
                if (i > 0) o.Add(Tok.O(","));
                o.AddRange(Wrap(info, cols.ElementAtOrDefault(i), items[i]));
            }
            o.Add(Tok.O(")"));
        }
        return Tsql.Join(o);
    }

    string Update(List<Tok> s)
    {
        var info = TableInfo(s[1].T);
        int set = s.FindIndex(t => t.Is("set")), d = 0, end = s.Count;
        for (int i = set + 1; i < s.Count; i++)
        {
            if (s[i].Op("(")) d++;
            else if (s[i].Op(")")) d--;
            else if (d == 0 && (s[i].Is("where") || s[i].Is("from"))) { end = i; break; }
        }
        var o = s.GetRange(0, set + 1);
        foreach (var a in Tsql.Commas(s.GetRange(set + 1, end - set - 1)))
        {
            if (o.Count > set + 1) o.Add(Tok.O(","));
            int eq = a.FindIndex(t => t.Op("="));
            o.AddRange(eq > 0 ? a.Take(eq + 1).Concat(Wrap(info, a[eq - 1].T, a.Skip(eq + 1).ToList())) : a);
        }
        o.AddRange(s.Skip(end));
        return Tsql.Join(o);
    }

    static IEnumerable<Tok> Wrap(List<ColInfo> info, string col, List<Tok> e) =>
        info.FirstOrDefault(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase))?.Type is string t && Kind(t) is string k
            ? new[] { Tok.W("t_conv"), Tok.O("(") }.Concat(e).Concat(new[] { Tok.O(","), new Tok(K.Str, k), Tok.O(")") }) : e;

    /// <summary>Conversion kind of a declared type: i (integers), d (decimal, float), t (date/time), null (text, binary).</summary>
    static string Kind(string type) => Col.Base(type) switch
    {
        "int" or "integer" or "bigint" or "smallint" or "tinyint" or "bit" => "i",
        "decimal" or "numeric" or "money" or "smallmoney" or "float" or "real" => "d",
        var b when b.Contains("date") => "t",
        _ => null
    };

    // ---------------------------------------------------------------- DDL
    static string CreateTable(List<Tok> s)
    {
        int open = s.FindIndex(t => t.Op("("));
        var defs = Tsql.Commas(s.GetRange(open + 1, Tsql.Close(s, open) - open - 1));
        var outDefs = new List<List<Tok>>();
        string identity = null;
        foreach (var def in defs)
            if (IsConstraint(def[0])) outDefs.Add(def);
            else
            {
                outDefs.Add(ColDef(def, out bool ident));
                if (ident) identity = def[0].T;
            }
        for (int i = 0; i < outDefs.Count; i++)
        {
            var def = outDefs[i];
            int pk = def.FindIndex(t => t.Is("primary"));
            if (!IsConstraint(def[0]) || identity == null || pk < 0) continue;
            var keys = def.SkipWhile(t => !t.Op("(")).Skip(1).TakeWhile(t => !t.Op(")")).Where(t => !t.Is("asc") && !t.Is("desc")).ToList();
            // A primary key over other columns becomes a UNIQUE constraint, since the identity
            // column already holds SQLite's INTEGER PRIMARY KEY; in SQL Server it stays the
            // primary key.
            if (keys.Count == 1 && keys[0].T.Equals(identity, StringComparison.OrdinalIgnoreCase)) outDefs.RemoveAt(i--);
            else { def[pk] = Tok.W("UNIQUE"); def.RemoveAt(pk + 1); }
        }
        var o = s.GetRange(0, open + 1);
        for (int i = 0; i < outDefs.Count; i++)
        {
            if (i > 0) o.Add(Tok.O(","));
            o.AddRange(StripOptions(outDefs[i]));
        }
        o.Add(Tok.O(")"));
        return Tsql.Join(o);
    }

    static bool IsConstraint(Tok t) => t.Is("constraint") || t.Is("primary") || t.Is("unique") || t.Is("foreign") || t.Is("check");

    /// <summary>Drops SQL Server storage options: WITH (...), ON [PRIMARY], ASC/DESC stays.</summary>
    static List<Tok> StripOptions(List<Tok> d)
    {
        var o = new List<Tok>();
        for (int i = 0; i < d.Count; i++)
        {
            if (d[i].Is("with") && i + 1 < d.Count && d[i + 1].Op("(")) { i = Tsql.Close(d, i + 1); continue; }
            if (d[i].Is("on") && i + 1 < d.Count && d[i + 1].T.Equals("primary", StringComparison.OrdinalIgnoreCase)) { i++; continue; }
            o.Add(d[i]);
        }
        return o;
    }

    /// <summary>A column definition as SQLite keeps it: the declared type as written (the type catalog),
    /// IDENTITY → INTEGER PRIMARY KEY AUTOINCREMENT, character types case-insensitive like SQL Server's default collation.</summary>
    static List<Tok> ColDef(List<Tok> d, out bool ident)
    {
        ident = false;
        int i = TypeEnd(d);
        var type = d.GetRange(1, i - 1).Select(t => t.Is("max") ? new Tok(K.Num, "-1") : t.K == K.Name ? Tok.W(t.T) : t).ToList();
        var rest = new List<Tok>();
        for (; i < d.Count; i++)
        {
            if (d[i].Is("collate")) { i++; continue; }
            if (d[i].Is("rowguidcol")) continue;
            if (d[i].Is("identity"))
            {
                ident = true;
                // The seed and increment of IDENTITY(seed, increment) are dropped, so keys come
                // from SQLite's rowid counter, unlike SQL Server, which starts at the seed and
                // steps by the increment.
                if (i + 1 < d.Count && d[i + 1].Op("(")) i = Tsql.Close(d, i + 1);
                continue;
            }
            rest.Add(d[i]);
        }
        var o = new List<Tok> { Tok.N(d[0].T) };
        if (ident)
        {
            int pk = rest.FindIndex(t => t.Is("primary"));
            if (pk >= 0) rest.RemoveRange(pk, pk + 2 < rest.Count && (rest[pk + 2].Is("asc") || rest[pk + 2].Is("desc")) ? 3 : 2);
            o.AddRange(new[] { Tok.W("INTEGER"), Tok.W("PRIMARY"), Tok.W("KEY"), Tok.W("AUTOINCREMENT") });
        }
        else o.AddRange(type);
        o.AddRange(rest);
        // NOCASE folds only ASCII letters, so comparisons of non-ASCII text stay case-sensitive,
        // where SQL Server's case-insensitive collations fold those letters too.
        if (!ident && type.Count > 0 && Col.Base(Tsql.Join(type)) is "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext")
            o.AddRange(new[] { Tok.W("COLLATE"), Tok.W("NOCASE") });
        return o;
    }

    /// <summary>Index just past a column definition's type (name at 0, type word at 1, optional "(…)").</summary>
    static int TypeEnd(List<Tok> d)
    {
        if (d.Count < 2 || !d[1].IsName || d[1].K == K.Word && (IsConstraint(d[1]) || d[1].Is("identity") || d[1].Is("not") || d[1].Is("null") || d[1].Is("default") || d[1].Is("collate")))
            return 1;
        return d.Count > 2 && d[2].Op("(") ? Tsql.Close(d, 2) + 1 : 2;
    }

    void AlterTable(List<Tok> s)
    {
        string table = s[2].T;
        Tok verb = s[3];
        var args = s.Skip(4).ToList();
        if (verb.Is("add"))
            foreach (var def in Tsql.Commas(args))
            {
                if (!IsConstraint(def[0]))
                {
                    var c = ColDef(def, out bool ident);
                    if (ident) throw new TsqlError(50000, "ALTER TABLE ADD of an IDENTITY column is not supported by the stand-in.");
                    int nn = c.FindIndex(t => t.Is("not"));
                    // NOT NULL without a DEFAULT is dropped from an added column, so the column
                    // accepts NULLs, whereas SQL Server keeps the constraint on the new column.
                    if (nn >= 0 && !c.Any(t => t.Is("default"))) c.RemoveRange(nn, 2);
                    Step("ALTER TABLE " + Tok.N(table) + " ADD COLUMN " + Tsql.Join(c), null);
                    continue;
                }
                var con = StripOptions(def);
                int kind = con[0].Is("constraint") ? 2 : 0;
                // A foreign key or check constraint is written into the schema text without
                // testing the existing rows, unlike SQL Server, which checks them by default.
                if (con[kind].Is("foreign") || con[kind].Is("check"))
                    EditTable(table, defs => defs.Add(con));
                else throw new TsqlError(102, "ALTER TABLE ADD CONSTRAINT of this kind is not supported by the stand-in.");
            }
        else if (verb.Is("drop") && args.Count > 1 && args[0].Is("column"))
            foreach (var n in Tsql.Commas(args.Skip(1).ToList()))
                Step("ALTER TABLE " + Tok.N(table) + " DROP COLUMN " + Tok.N(n[^1].T), null);
        else if (verb.Is("alter") && args.Count > 1 && args[0].Is("column"))
        {
            var def = args.Skip(1).ToList();
            var nc = ColDef(def, out _);
            EditColumn(table, def[0].T, old =>
            {
                // new type and nullability; the old column's DEFAULT and other constraints stay
                var keep = old.Skip(TypeEnd(old)).ToList();
                keep.RemoveAll(t => t.Is("not") || t.Is("null") || t.Is("collate") || t.Is("nocase"));
                int coll = nc.FindIndex(t => t.Is("collate"));
                var res = nc.Take(coll < 0 ? nc.Count : coll).Concat(keep).ToList();
                if (coll >= 0) res.AddRange(nc.Skip(coll));
                return res;
            });
            string c = Tok.N(def[0].T).ToString(), k = Kind(Tsql.Join(def.GetRange(1, TypeEnd(def) - 1)));
            Step("UPDATE " + Tok.N(table) + " SET " + c + "=" + (k == null ? c : "t_conv(" + c + ",'" + k + "')"), null);
        }
        else throw new TsqlError(102, "ALTER TABLE form not supported by the stand-in: " + Tsql.Join(s));
    }

    /// <summary>EXEC sp_rename 'old','new' (table) or sp_rename 'table.[column]','new','COLUMN'.</summary>
    static List<string> Rename(List<Tok> s)
    {
        var a = s.Where(t => t.K == K.Str).Select(t => t.T).ToList();
        if (a.Count < 2) throw new TsqlError(102, "sp_rename needs two names.");
        static string Unq(string n) => n.Trim().TrimStart('[').TrimEnd(']').Replace("]]", "]");
        if (a.Count > 2 && a[2].Equals("column", StringComparison.OrdinalIgnoreCase))
        {
            var parts = a[0].Split('.').Select(Unq).Where(p => !p.Equals("dbo", StringComparison.OrdinalIgnoreCase)).ToList();
            if (parts.Count < 2) throw new TsqlError(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
            return new List<string> { "ALTER TABLE " + Tok.N(parts[^2]) + " RENAME COLUMN " + Tok.N(parts[^1]) + " TO " + Tok.N(Unq(a[1])) };
        }
        string old = Unq(a[0].Split('.')[^1]);
        return new List<string> { "ALTER TABLE " + Tok.N(old) + " RENAME TO " + Tok.N(Unq(a[1])) };
    }

    /// <summary>Changes a table's CREATE text in place (SQLite's documented writable_schema route: nothing
    /// on disk changes for a new FOREIGN KEY, DEFAULT or declared type).</summary>
    void EditTable(string table, Action<List<List<Tok>>> edit)
    {
        string sql = (string)Scalar("SELECT sql FROM sqlite_master WHERE type='table' AND name=@t COLLATE NOCASE", table)
                     ?? throw new TsqlError(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
        var t = Tsql.Lex(sql);
        int open = t.FindIndex(x => x.Op("(")), close = Tsql.Close(t, open);
        var defs = Tsql.Commas(t.GetRange(open + 1, close - open - 1));
        edit(defs);
        var o = t.GetRange(0, open + 1);
        for (int i = 0; i < defs.Count; i++)
        {
            if (i > 0) o.Add(Tok.O(","));
            o.AddRange(defs[i]);
        }
        o.Add(Tok.O(")"));
        long v = (long)Scalar("PRAGMA schema_version", null);
        Exec("PRAGMA writable_schema=ON");
        try
        {
            Step("UPDATE sqlite_master SET sql=@s WHERE type='table' AND name=@t COLLATE NOCASE", null,
                new Dictionary<string, object> { ["@s"] = Tsql.Join(o), ["@t"] = table });
            Exec("PRAGMA schema_version=" + (v + 1));
        }
        finally { Exec("PRAGMA writable_schema=OFF"); }
    }

    void EditColumn(string table, string col, Func<List<Tok>, List<Tok>> edit) =>
        EditTable(table, defs =>
        {
            int i = defs.FindIndex(d => !IsConstraint(d[0]) && d[0].T.Equals(col, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new TsqlError(4924, "ALTER TABLE ALTER COLUMN failed because column '" + col + "' does not exist in table '" + table + "'.");
            defs[i] = edit(defs[i]);
        });

    // ---------------------------------------------------------------- catalog
    sealed record ColInfo(string Name, string Type, bool Identity);

    List<ColInfo> TableInfo(string table)
    {
        var r = new List<ColInfo>();
        Step("SELECT name,type,pk FROM pragma_table_info(@t)", st =>
        {
            if (raw.sqlite3_stmt_busy(st) == 0) return;
            string type = raw.sqlite3_column_text(st, 1).utf8_to_string();
            r.Add(new ColInfo(raw.sqlite3_column_text(st, 0).utf8_to_string(), type, raw.sqlite3_column_int(st, 2) == 1 && type == "INTEGER"));
        }, new Dictionary<string, object> { ["@t"] = table });
        return r;
    }

    string ColType(string table, string col) =>
        table == null ? null : TableInfo(table).FirstOrDefault(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase))?.Type;

    // ---------------------------------------------------------------- SQLite execution
    Result Dml(string sql, byte cmd)
    {
        Step(sql, null);
        return new Result { Cmd = cmd, Count = raw.sqlite3_changes(h) };
    }

    Result Ddl(List<string> sqls)
    {
        if (sqls.Count == 1) Step(sqls[0], null);
        else Atomic(() => { foreach (var q in sqls) Step(q, null); });
        return new Result();
    }

    /// <summary>Runs work that takes several SQLite statements as one statement (a savepoint).</summary>
    Result Atomic(Action work)
    {
        Exec("SAVEPOINT stmt");
        try { work(); Exec("RELEASE stmt"); }
        catch { Exec("ROLLBACK TO stmt; RELEASE stmt"); throw; }
        return new Result();
    }

    public void Exec(string sql)
    {
        if (raw.sqlite3_exec(h, sql, null, null, out string err) != raw.SQLITE_OK) throw Error(err);
    }

    object Scalar(string sql, string t)
    {
        object v = null;
        Step(sql, st =>
        {
            if (raw.sqlite3_stmt_busy(st) != 0 && v == null)
                v = raw.sqlite3_column_type(st, 0) == raw.SQLITE_INTEGER ? raw.sqlite3_column_int64(st, 0) : raw.sqlite3_column_text(st, 0).utf8_to_string();
        }, new Dictionary<string, object> { ["@t"] = t });
        return v;
    }

    /// <summary>Prepares, binds the request's parameters (or p) and steps; onRow runs for each row, or once
    /// with the statement no longer busy when no row comes.</summary>
    void Step(string sql, Action<sqlite3_stmt> onRow, Dictionary<string, object> p = null)
    {
        p ??= pars;
        if (Trace) Console.Error.WriteLine("sqlite> " + sql);
        if (raw.sqlite3_prepare_v2(h, sql, out sqlite3_stmt st) != raw.SQLITE_OK) throw Error(raw.sqlite3_errmsg(h).utf8_to_string());
        using (st)
        {
            for (int i = 1; i <= raw.sqlite3_bind_parameter_count(st); i++)
            {
                string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                if (!p.TryGetValue(name, out object v)) throw new TsqlError(137, "Must declare the scalar variable \"" + name + "\".");
                switch (v)
                {
                    case null: raw.sqlite3_bind_null(st, i); break;
                    case long l: raw.sqlite3_bind_int64(st, i, l); break;
                    case double f: raw.sqlite3_bind_double(st, i, f); break;
                    case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
                    default: raw.sqlite3_bind_text(st, i, Text(v)); break;
                }
            }
            for (bool any = false; ; any = true)
            {
                int rc = raw.sqlite3_step(st);
                if (rc == raw.SQLITE_ROW) { onRow?.Invoke(st); continue; }
                if (rc != raw.SQLITE_DONE) throw Error(raw.sqlite3_errmsg(h).utf8_to_string());
                if (!any) onRow?.Invoke(st);
                break;
            }
        }
    }

    static TsqlError Error(string msg)
    {
        // The error number is chosen from words in SQLite's message, and the message text stays
        // SQLite's rather than SQL Server's wording for that number.
        int n = msg.Contains("no such table") ? 208 : msg.Contains("no such column") ? 207 : msg.Contains("syntax error") ? 102
            : msg.Contains("Conversion failed") || msg.Contains("converting") ? 245 : msg.Contains("FOREIGN KEY") ? 547 : msg.Contains("UNIQUE") ? 2627 : msg.Contains("already exists") ? 2714 : 50000;
        return new TsqlError(n, msg);
    }
}
