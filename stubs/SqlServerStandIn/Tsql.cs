// Part of the SQL Server stand-in (see Program.cs): a T-SQL lexer and statement splitter.
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Lex turns T-SQL text into tokens; Split groups tokens into statements and Commas into
/// comma-separated items; Close finds a matching parenthesis; Join writes tokens back as text.
/// </summary>
enum K { Word, Name, Str, Num, Param, Op }

/// <summary>One T-SQL token. Name = [bracketed] or "quoted" identifier, Str = '…' or N'…' (value unescaped).</summary>
sealed record Tok(K K, string T)
{
    public bool Is(string w) => K == K.Word && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
    public bool Op(string o) => K == K.Op && T == o;
    public bool IsName => K == K.Word || K == K.Name;
    public override string ToString() => K switch
    {
        K.Name => T.Contains(']') ? "\"" + T.Replace("\"", "\"\"") + "\"" : "[" + T + "]",
        K.Str => "'" + T.Replace("'", "''") + "'",
        K.Param => T.ToLowerInvariant(),
        _ => T
    };
    public static Tok W(string w) => new(K.Word, w);
    public static Tok N(string n) => new(K.Name, n);
    public static Tok O(string o) => new(K.Op, o);
}

static class Tsql
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0;
        char At(int j) => j < s.Length ? s[j] : '\0';
        while (i < s.Length)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
            // Block comments do not nest here, and one with no closing mark silently ends the
            // text, whereas SQL Server nests them and reports a missing end comment mark.
            if (c == '/' && At(i + 1) == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? s.Length : e + 2; continue; }
            if (c == '\'' || ((c == 'N' || c == 'n') && At(i + 1) == '\''))
            {
                if (c != '\'') i++;
                r.Add(new Tok(K.Str, Quoted(s, ref i, '\'')));
                continue;
            }
            if (c == '[') { r.Add(new Tok(K.Name, Quoted(s, ref i, ']'))); continue; }
            if (c == '"') { r.Add(new Tok(K.Name, Quoted(s, ref i, '"'))); continue; }
            if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(i + 1))))
            {
                int st = i;
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                r.Add(new Tok(K.Num, s[st..i]));
                continue;
            }
            if (c == '@' || c == '_' || c == '#' || char.IsLetter(c))
            {
                int st = i++;
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$')) i++;
                r.Add(new Tok(c == '@' ? K.Param : K.Word, s[st..i]));
                continue;
            }
            string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
            if (two is "<>" or "!=" or "<=" or ">=" or "!<" or "!>" or "||")
            {
                r.Add(Tok.O(two == "!<" ? ">=" : two == "!>" ? "<=" : two));
                i += 2;
                continue;
            }
            r.Add(Tok.O(c.ToString()));
            i++;
        }
        return r;
    }

    /// <summary>
    /// A quote that is never closed yields the rest of the text as its value, where SQL Server
    /// reports an unclosed quotation mark.
    /// </summary>
    static string Quoted(string s, ref int i, char close)
    {
        var b = new StringBuilder();
        for (i++; i < s.Length; i++)
        {
            if (s[i] != close) { b.Append(s[i]); continue; }
            if (i + 1 < s.Length && s[i + 1] == close) { b.Append(close); i++; continue; }
            i++;
            break;
        }
        return b.ToString();
    }

    public static string Join(IEnumerable<Tok> toks)
    {
        var b = new StringBuilder();
        Tok prev = null;
        foreach (var t in toks)
        {
            bool tight = prev == null || prev.Op("(") || prev.Op(".") || t.Op(")") || t.Op(",") || t.Op(".")
                         || (t.Op("(") && prev.K == K.Word);
            if (!tight) b.Append(' ');
            b.Append(t);
            prev = t;
        }
        return b.ToString();
    }

    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
        { "select", "insert", "update", "delete", "create", "alter", "drop", "exec", "execute", "set", "use", "sp_rename" };

    /// <summary>Splits a batch at ';' and at statement keywords, as SQL Server reads a batch without semicolons.</summary>
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var res = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        foreach (var t in toks)
        {
            if (t.Op("(")) depth++;
            else if (t.Op(")")) depth--;
            if (depth == 0 && t.Op(";"))
            {
                if (cur.Count > 0) res.Add(cur);
                cur = new List<Tok>();
                continue;
            }
            if (depth == 0 && cur.Count > 0 && t.K == K.Word && Starters.Contains(t.T) && StartsNew(cur, t))
            {
                res.Add(cur);
                cur = new List<Tok>();
            }
            cur.Add(t);
        }
        if (cur.Count > 0) res.Add(cur);
        return res;
    }

    static bool StartsNew(List<Tok> cur, Tok t)
    {
        Tok prev = cur[^1], first = cur[0];
        if (prev.Is("on") || prev.Is("exec") || prev.Is("execute") || prev.Is("union") || prev.Is("all")) return false;
        if (first.Is("alter") && (t.Is("drop") || t.Is("alter") || t.Is("set"))) return false;
        if (t.Is("set") && first.Is("update") && !cur.Any(x => x.Is("set"))) return false;
        if (t.Is("select") && first.Is("insert") && !cur.Any(x => x.Is("values"))) return false;
        return true;
    }

    /// <summary>Splits at commas on depth 0 of the list.</summary>
    public static List<List<Tok>> Commas(List<Tok> toks)
    {
        var res = new List<List<Tok>> { new() };
        int d = 0;
        foreach (var t in toks)
        {
            if (t.Op("(")) d++;
            else if (t.Op(")")) d--;
            if (d == 0 && t.Op(",")) { res.Add(new List<Tok>()); continue; }
            res[^1].Add(t);
        }
        return res;
    }

    /// <summary>Index of the ")" matching the "(" at index open.</summary>
    public static int Close(List<Tok> t, int open)
    {
        int d = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (t[i].Op("(")) d++;
            else if (t[i].Op(")") && --d == 0) return i;
        }
        throw new TsqlError(102, "Incorrect syntax: missing ')'.");
    }
}

sealed class TsqlError(int number, string message) : Exception(message)
{
    public int Number { get; } = number;
}
