// Stands in for SQL Server: reads T-SQL into tokens, rewrites a statement for SQLite and types its result columns.
using System.Collections.Concurrent;
using System.Text;

namespace SqlServer;

enum K { Id, QId, Var, Num, Str, Op }

sealed class Tok
{
    public readonly K K; public readonly string T;
    public Tok(K k, string t) { K = k; T = t; }
    public bool Is(string s) => K is K.Id or K.Op && string.Equals(T, s, StringComparison.OrdinalIgnoreCase);
    public bool Name => K is K.Id or K.QId;
    public override string ToString() => K == K.Str ? "'" + T.Replace("'", "''") + "'" : T;
}

sealed class Table
{
    public string Name, Identity; public readonly List<(string Col, string Type)> Cols = new();
    public string Type(string c) => Cols.FirstOrDefault(x => x.Col.Equals(c, StringComparison.OrdinalIgnoreCase)).Type;
}

static class Lexer
{
    public static readonly ConcurrentDictionary<string, Table> Tables = new(StringComparer.OrdinalIgnoreCase);

    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>(); int i = 0, n = s.Length;
        char At(int j) => j < n ? s[j] : '\0';
        string Quoted(char e)
        {
            var sb = new StringBuilder(); i++;
            while (i < n) { if (s[i] == e) { if (At(i + 1) == e) { sb.Append(e); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
            return sb.ToString();
        }
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) i++;
            else if (c == '-' && At(i + 1) == '-') { while (i < n && s[i] != '\n') i++; }
            else if (c == '/' && At(i + 1) == '*')
            {
                for (int d = 0; i < n;) { if (s[i] == '/' && At(i + 1) == '*') { d++; i += 2; } else if (s[i] == '*' && At(i + 1) == '/') { i += 2; if (--d == 0) break; } else i++; }
            }
            else if (c == '\'') r.Add(new Tok(K.Str, Quoted('\'')));
            else if (c is 'N' or 'n' && At(i + 1) == '\'') { i++; r.Add(new Tok(K.Str, Quoted('\''))); }
            else if (c == '[') r.Add(new Tok(K.QId, Quoted(']')));
            else if (c == '"') r.Add(new Tok(K.QId, Quoted('"')));
            else if (char.IsLetter(c) || c is '_' or '#' or '@')
            {
                int j = i + 1; while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] is '_' or '#' or '@' or '$')) j++;
                r.Add(new Tok(c == '@' ? K.Var : K.Id, s[i..j])); i = j;
            }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(i + 1))))
            {
                // Only digits and dots form a number here. So 1E5 lexes as 1 followed by the name
                // E5, and 0x1F as 0 followed by x1F, while SQL Server reads the first as a float
                // literal and the second as a binary literal.
                int j = i; while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                r.Add(new Tok(K.Num, s[i..j])); i = j;
            }
            else
            {
                // Of SQL Server's two-character operators, only these are kept together. !<, !>
                // and compound ones such as += split into single characters here.
                var two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two is "<=" or ">=" or "<>" or "!=") { r.Add(new Tok(K.Op, two)); i += 2; }
                else { r.Add(new Tok(K.Op, c.ToString())); i++; }
            }
        }
        return r;
    }

    public static int Close(List<Tok> t, int i)
    {
        for (int d = 0; i < t.Count; i++) { if (t[i].Is("(")) d++; else if (t[i].Is(")") && --d == 0) return i; }
        throw new SqlError("Incorrect syntax near '('.", 102);
    }

    // Depth-0 comma-separated ranges of [a,b).
    public static List<(int A, int B)> Split(List<Tok> t, int a, int b)
    {
        var r = new List<(int, int)>(); if (a >= b) return r; int s = a;
        for (int i = a; i < b; i++) { if (t[i].Is("(")) i = Close(t, i); else if (t[i].Is(",")) { r.Add((s, i)); s = i + 1; } }
        r.Add((s, b)); return r;
    }

    public static string Text(List<Tok> t, int a, int b) => string.Concat(t.Skip(a).Take(b - a).Select(x => x.T)).ToUpperInvariant();
}

sealed class Item { public int A, B; public string Name = ""; public string Qual; public bool Star; }

sealed class Scope
{
    public Scope Parent; public readonly List<(string Alias, string Table, int A, int B)> Refs = new();
}

// One T-SQL statement: its SQLite text, the variables it reads, and what its SELECT returns.
sealed class Q
{
    static readonly HashSet<string> Kw = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "CROSS", "FULL", "AS", "CASE", "WHEN", "THEN", "ELSE", "END",
        "IS", "IN", "LIKE", "BETWEEN", "EXISTS", "ORDER", "BY", "GROUP", "HAVING", "ASC", "DESC", "DISTINCT", "TOP", "UNION", "ALL", "INTO", "VALUES", "INSERT",
        "UPDATE", "DELETE", "SET", "DEFAULT" };
    /// <summary>
    /// ifnull returns the replacement as it is, whereas SQL Server's ISNULL converts it to the type
    /// of its first argument. So a replacement longer than a varchar(n) first argument is cut to n
    /// characters there but not here.
    /// </summary>
    static readonly Dictionary<string, string> Ren = new(StringComparer.OrdinalIgnoreCase) { ["ISNULL"] = "ifnull", ["LEN"] = "tlen", ["RIGHT"] = "tright", ["GETDATE"] = "tnow" };

    public readonly List<Tok> T; public readonly HashSet<string> Used = new();
    readonly Func<string, string> varType; Scope flat;

    public Q(List<Tok> t, Func<string, string> vt) { varType = vt; T = Ins(Prep(t)); }

    // dbo. prefixes dropped, variables named as SQLite parameters.
    static List<Tok> Prep(List<Tok> t)
    {
        var r = new List<Tok>();
        for (int i = 0; i < t.Count; i++)
            if (t[i].Name && t[i].T.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < t.Count && t[i + 1].Is(".")) i++;
            else r.Add(t[i].K != K.Var ? t[i] : new Tok(K.Var, t[i].T.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase) ? "@__identity" : t[i].T.ToLowerInvariant()));
        return r;
    }

    // INSERT: a text date is read as the column's type.
    static List<Tok> Ins(List<Tok> t)
    {
        if (t.Count < 3 || !t[0].Is("INSERT")) return t;
        int k = t[1].Is("INTO") ? 2 : 1;
        if (!Lexer.Tables.TryGetValue(t[k].T, out var tb) || !t[++k].Is("(")) return t;
        int ce = Lexer.Close(t, k); var cols = t.Skip(k + 1).Take(ce - k - 1).Where(x => x.Name).Select(x => x.T).ToList(); k = ce + 1;
        var wrap = new List<(int A, int B, string Type)>();
        void Add(List<(int A, int B)> items) { for (int j = 0; j < items.Count && j < cols.Count; j++) { var ty = tb.Type(cols[j]); if (ty != null && Funcs.IsDate(Funcs.Type(ty).B)) wrap.Add((items[j].A, items[j].B, ty)); } }
        if (k < t.Count && t[k].Is("VALUES"))
            for (int i = k + 1; i < t.Count && t[i].Is("("); i++) { int e = Lexer.Close(t, i); Add(Lexer.Split(t, i + 1, e)); i = e + 1; if (i >= t.Count || !t[i].Is(",")) break; }
        else if (k < t.Count && t[k].Is("SELECT")) Add(Items(t, k).Items.Where(x => !x.Star).Select(x => (x.A, x.B)).ToList());
        if (wrap.Count == 0) return t;
        var r = new List<Tok>();
        for (int i = 0; i < t.Count; i++)
        {
            foreach (var w in wrap.Where(w => w.A == i)) r.AddRange(new[] { new Tok(K.Id, "tconv"), new Tok(K.Op, "("), new Tok(K.Str, w.Type), new Tok(K.Op, ",") });
            r.Add(t[i]);
            foreach (var w in wrap.Where(w => w.B == i + 1)) r.Add(new Tok(K.Op, ")"));
        }
        return r;
    }

    int Close(int i) => Lexer.Close(T, i);

    // The select list starting at the SELECT at index s, and where it ends.
    public static (List<Item> Items, int End) Items(List<Tok> t, int s)
    {
        int i = s + 1;
        if (i < t.Count && t[i].Is("DISTINCT")) i++;
        if (i < t.Count && t[i].Is("TOP")) i = t[i + 1].Is("(") ? Lexer.Close(t, i + 1) + 1 : i + 2;
        var items = new List<Item>(); int a = i;
        for (; i < t.Count; i++)
        {
            var x = t[i];
            if (x.Is("(")) { i = Lexer.Close(t, i); continue; }
            if (x.Is(",")) { items.Add(Mk(t, a, i)); a = i + 1; }
            else if (x.Is(")") || x.Is(";") || (x.K == K.Id && x.T.ToUpperInvariant() is "FROM" or "INTO" or "WHERE" or "UNION" or "ORDER" or "GROUP" or "HAVING")) break;
        }
        if (i > a) items.Add(Mk(t, a, i));
        return (items, i);
    }

    static Item Mk(List<Tok> t, int a, int b)
    {
        int n = b - a;
        if (n == 1 && t[a].Is("*")) return new Item { A = a, B = b, Star = true };
        if (n == 3 && t[a + 2].Is("*")) return new Item { A = a, B = b, Star = true, Qual = t[a].T };
        if (n > 2 && t[b - 2].Is("AS")) return new Item { A = a, B = b - 2, Name = t[b - 1].T };
        if (n > 1 && (t[b - 1].K is K.QId or K.Str || (t[b - 1].K == K.Id && !Kw.Contains(t[b - 1].T))) && (t[b - 2].K is K.Id or K.QId or K.Num or K.Str or K.Var || t[b - 2].Is(")")))
            return new Item { A = a, B = b - 1, Name = t[b - 1].T };
        return new Item { A = a, B = b, Name = t[b - 1].Name && (n == 1 || t[b - 2].Is(".")) ? t[b - 1].T : "" };
    }

    // Table references of the SELECT part starting at a (all depths when flat).
    Scope ScopeOf(int a, int b, Scope parent, bool all = false)
    {
        var sc = new Scope { Parent = parent }; bool from = false;
        for (int i = a; i < b; i++)
        {
            var x = T[i];
            if (x.Is("(") && !all)
            {
                int j = Close(i);
                if (from && T[i + 1].Is("SELECT") && j + 1 < b) { int k = T[j + 1].Is("AS") ? j + 2 : j + 1; if (k < b && T[k].Name) sc.Refs.Add((T[k].T, null, i + 1, j)); }
                i = j; continue;
            }
            if (!all && x.Is("UNION") && i > a) break;
            if (x.Is("FROM") || x.Is("JOIN") || x.Is("UPDATE") || x.Is("INTO") || (x.Is(",") && from))
            {
                from = !x.Is("UPDATE") && !x.Is("INTO");
                int k = i + 1; if (k >= b || !T[k].Name || Kw.Contains(T[k].T) && T[k].K == K.Id) continue;
                string name = T[k++].T;
                while (k + 1 < b && T[k].Is(".")) { name = T[k + 1].T; k += 2; }
                if (k < b && T[k].Is("AS")) k++;
                sc.Refs.Add((k < b && T[k].Name && !(T[k].K == K.Id && Kw.Contains(T[k].T)) ? T[k].T : name, name, 0, 0));
            }
            else if (x.K == K.Id && x.T.ToUpperInvariant() is "WHERE" or "GROUP" or "ORDER" or "HAVING" or "ON" or "SET" or "UNION") from = false;
        }
        return sc;
    }

    string ColType(Scope sc, string q, string col)
    {
        for (var s = sc; s != null; s = s.Parent)
            foreach (var r in s.Refs.Where(r => q == null || r.Alias.Equals(q, StringComparison.OrdinalIgnoreCase)))
            {
                if (r.Table != null) { if (Lexer.Tables.TryGetValue(r.Table, out var tb) && tb.Type(col) is string ty) return ty; }
                else if (Items(T, r.A).Items.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase)) is Item it) return Infer(it.A, it.B, ScopeOf(r.A, r.B, s));
            }
        return Lexer.Tables.Values.Select(t => t.Type(col)).FirstOrDefault(x => x != null);
    }

    static int Rank(string t) => t == null ? 0 : Funcs.Type(t).B switch
    {
        var b when Funcs.IsDate(b) => 10, "FLOAT" or "REAL" => 9, var b when Funcs.IsDec(b) => 8, "BIGINT" => 7, var b when Funcs.IsInt(b) => 6, "BIT" => 3, var b when Funcs.IsText(b) => 2, _ => 1
    };

    static string Top(IEnumerable<string> ts) => ts.Where(x => x != null).OrderByDescending(Rank).FirstOrDefault();

    // The T-SQL type of the expression [a,b), as SQL Server would give it.
    public string Infer(int a, int b, Scope sc)
    {
        while (b - a > 1 && T[a].Is("(") && Close(a) == b - 1) { if (T[a + 1].Is("SELECT")) { var (it, _) = Items(T, a + 1); return it.Count > 0 ? Infer(it[0].A, it[0].B, ScopeOf(a + 1, b - 1, sc)) : null; } a++; b--; }
        if (a >= b) return null;
        if (T[a].Is("CASE"))
        {
            var res = new List<string>(); int d = 0;
            for (int i = a + 1; i < b - 1; i++)
            {
                if (T[i].Is("(")) { i = Close(i); continue; }
                if (T[i].Is("CASE")) d++; else if (T[i].Is("END")) d--;
                else if (d == 0 && (T[i].Is("THEN") || T[i].Is("ELSE")))
                {
                    int j = i + 1, dd = 0;
                    for (; j < b - 1; j++) { if (T[j].Is("(")) { j = Close(j); continue; } if (T[j].Is("CASE")) dd++; else if (T[j].Is("END")) { if (dd == 0) break; dd--; } else if (dd == 0 && (T[j].Is("WHEN") || T[j].Is("ELSE"))) break; }
                    res.Add(Infer(i + 1, j, sc)); i = j - 1;
                }
            }
            return Top(res);
        }
        var ops = new List<int>();
        for (int i = a; i < b; i++)
        {
            if (T[i].Is("(")) { i = Close(i); continue; }
            if (i > a && (T[i].Is("+") || T[i].Is("-") || T[i].Is("*") || T[i].Is("/") || T[i].Is("%")) && !(T[i - 1].K == K.Op && !T[i - 1].Is(")"))) ops.Add(i);
        }
        if (ops.Count > 0)
        {
            var parts = new List<string>(); int s = a;
            foreach (var o in ops.Append(b)) { parts.Add(Infer(s, o, sc)); s = o + 1; }
            if (ops.Any(o => T[o].Is("+")) && parts.Any(p => p != null && Funcs.IsText(Funcs.Type(p).B))) return "NVARCHAR";
            var top = Top(parts);
            if (top != null && Funcs.IsDec(Funcs.Type(top).B))
                return ops.Any(o => T[o].Is("/")) ? "DECIMAL(38,-1)" : ops.Any(o => T[o].Is("*")) ? $"DECIMAL(38,{parts.Sum(p => p == null ? 0 : Math.Max(0, Funcs.Type(p).S))})" : $"DECIMAL(38,{parts.Max(p => p == null ? 0 : Funcs.Type(p).S)})";
            return top;
        }
        var x = T[a];
        if (x.Is("-") || x.Is("+")) return Infer(a + 1, b, sc);
        if (x.K == K.Str) return "NVARCHAR";
        // Whole numbers of ten or more digits are typed BIGINT here, even 1234567890, which fits
        // int. SQL Server types a whole-number literal as int when it fits and as decimal, not
        // bigint, when it does not.
        if (x.K == K.Num) return x.T.Contains('.') ? $"DECIMAL(38,{x.T.Length - x.T.IndexOf('.') - 1})" : x.T.Length > 9 ? "BIGINT" : "INT";
        if (x.K == K.Var) return x.T == "@__identity" ? "DECIMAL(38,0)" : varType(x.T);
        if (x.K == K.Id && b - a > 2 && T[a + 1].Is("("))
        {
            int e = Close(a + 1); var args = Lexer.Split(T, a + 2, e); string Arg(int k) => k < args.Count ? Infer(args[k].A, args[k].B, sc) : null;
            switch (x.T.ToUpperInvariant())
            {
                case "COUNT": return "INT";
                // SUM and AVG over bit are typed INT here, though SQL Server rejects bit in those
                // aggregates. AVG over decimal(p,s) keeps scale s here, while SQL Server returns
                // decimal(38, max(s,6)).
                case "SUM": case "AVG": var t = Arg(0); return t != null && Rank(t) is >= 3 and <= 6 ? "INT" : t != null && Funcs.IsDec(Funcs.Type(t).B) ? $"DECIMAL(38,{Funcs.Type(t).S})" : t;
                case "MIN": case "MAX": case "ABS": case "ISNULL": return Arg(0) ?? Arg(1);
                case "COALESCE": return Top(args.Select((_, k) => Arg(k)));
                case "CAST": return Lexer.Text(T, Enumerable.Range(a + 2, e - a - 2).Last(i => T[i].Is("AS")) + 1, e);
                case "CONVERT": return Lexer.Text(T, args[0].A, args[0].B);
                case "GETDATE": case "DATEADD": return "DATETIME";
                case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "LEN": return "INT";
                case "SCOPE_IDENTITY": return "DECIMAL(38,0)";
                case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "REPLACE": case "RIGHT": return "NVARCHAR";
                default: return null;
            }
        }
        if (x.Is("NULL")) return null;
        if (x.Name) return b - a >= 3 && T[a + 1].Is(".") ? ColType(sc, x.T, T[a + 2].T) : ColType(sc, null, x.T);
        return null;
    }

    // Names and types of the result columns of a SELECT statement.
    public List<(string Name, string Type)> Columns()
    {
        var sc = ScopeOf(0, T.Count, null); var r = new List<(string, string)>();
        foreach (var it in Items(T, 0).Items)
        {
            if (!it.Star) { r.Add((it.Name, Infer(it.A, it.B, sc))); continue; }
            foreach (var rf in sc.Refs.Where(x => it.Qual == null || x.Alias.Equals(it.Qual, StringComparison.OrdinalIgnoreCase)))
                if (rf.Table != null && Lexer.Tables.TryGetValue(rf.Table, out var tb)) r.AddRange(tb.Cols.Select(c => (c.Col, c.Type)));
                else if (rf.Table == null) r.AddRange(Items(T, rf.A).Items.Select(x => (x.Name, Infer(x.A, x.B, ScopeOf(rf.A, rf.B, sc)))));
        }
        return r;
    }

    // ---- emission of SQLite text ----

    public string Sql() => Emit(0, T.Count);

    bool Boundary(int i)
    {
        var x = T[i];
        if (x.K == K.Op) return x.T is "," or ";" or "=" or "<" or ">" or "<=" or ">=" or "<>" or "!=";
        return x.K == K.Id && Kw.Contains(x.T) && !((x.Is("LEFT") || x.Is("RIGHT")) && i + 1 < T.Count && T[i + 1].Is("("));
    }

    static bool Cmp(Tok x) => x.K == K.Op && x.T is "=" or "<" or ">" or "<=" or ">=" or "<>" or "!=";

    string DateOf(int a, int b)
    {
        if (!(b - a == 1 && T[a].Name || b - a == 3 && T[a].Name && T[a + 1].Is(".") && T[a + 2].Name)) return null;
        flat ??= ScopeOf(0, T.Count, null, true);
        var ty = b - a == 1 ? ColType(flat, null, T[a].T) : ColType(flat, T[a].T, T[a + 2].T);
        return ty != null && Funcs.IsDate(Funcs.Type(ty).B) ? ty : null;
    }

    public string Emit(int a, int b)
    {
        var pcs = new List<(int A, int B, bool Seg)>(); string lim = null; int s = a;
        for (int i = a; i < b; i++)
        {
            if (T[i].Is("(")) { i = Close(i); continue; }
            if (T[i].Is("TOP"))
            {
                if (s < i) pcs.Add((s, i, true));
                // TOP becomes a LIMIT appended to the emitted text. The PERCENT and WITH TIES
                // forms that SQL Server takes get no handling of their own here.
                int e = T[i + 1].Is("(") ? Close(i + 1) + 1 : i + 2; lim = Emit(i + 1, e);
                s = e; i = e - 1; continue;
            }
            if (Boundary(i)) { if (s < i) pcs.Add((s, i, true)); pcs.Add((i, i + 1, false)); s = i + 1; }
        }
        if (s < b) pcs.Add((s, b, true));
        var o = pcs.Select(p => p.Seg ? Seg(p.A, p.B) : Word(T[p.A])).ToArray();
        bool IsSeg(int j) => j >= 0 && j < pcs.Count && pcs[j].Seg;
        void Wrap(int j, string ty) => o[j] = $"tconv('{ty}',{o[j]})";
        for (int k = 0; k < pcs.Count; k++)
        {
            if (pcs[k].Seg) continue; var x = T[pcs[k].A];
            if (Cmp(x) && IsSeg(k - 1) && IsSeg(k + 1))
            {
                string l = DateOf(pcs[k - 1].A, pcs[k - 1].B), r = DateOf(pcs[k + 1].A, pcs[k + 1].B);
                if (l != null && r == null) Wrap(k + 1, l); else if (r != null && l == null) Wrap(k - 1, r);
                o[k + 1] += " COLLATE CI";
            }
            else if (x.Is("BETWEEN") && IsSeg(k + 1) && IsSeg(k + 3))
            {
                int l = k > 0 && T[pcs[k - 1].A].Is("NOT") ? k - 2 : k - 1;
                if (IsSeg(l) && DateOf(pcs[l].A, pcs[l].B) is string ty) { Wrap(k + 1, ty); Wrap(k + 3, ty); }
            }
            else if (x.Is("IN") && IsSeg(k + 1) && pcs[k + 1].B - pcs[k + 1].A == 2 && T[pcs[k + 1].A].Is("(")) throw new SqlError("Incorrect syntax near ')'.", 102);
        }
        var txt = string.Join(" ", o.Where(w => w.Length > 0));
        return lim == null ? txt : txt + " LIMIT " + lim;
    }

    // An operand chain: '+' becomes tadd, which concatenates text as SQL Server does.
    string Seg(int a, int b)
    {
        var ops = new List<int>();
        for (int i = a; i < b; i++)
        {
            if (T[i].Is("(")) { i = Close(i); continue; }
            if (i > a && (T[i].Is("+") || T[i].Is("-")) && !(T[i - 1].K == K.Op && !T[i - 1].Is(")"))) ops.Add(i);
        }
        if (!ops.Any(o => T[o].Is("+"))) return Seq(a, b);
        string acc = Seq(a, ops[0]);
        for (int j = 0; j < ops.Count; j++)
        {
            var r = Seq(ops[j] + 1, j + 1 < ops.Count ? ops[j + 1] : b);
            acc = T[ops[j]].Is("+") ? $"tadd({acc},{r})" : $"({acc})-({r})";
        }
        return acc;
    }

    string Seq(int a, int b)
    {
        var sb = new StringBuilder();
        for (int i = a; i < b; i++)
        {
            var x = T[i];
            if (x.Is("(")) { int j = Close(i); sb.Append('(').Append(Emit(i + 1, j)).Append(") "); i = j; }
            else if (x.K == K.Id && i + 1 < b && T[i + 1].Is("(") && !(i > 0 && T[i - 1].Is("INTO"))) { int j = Close(i + 1); sb.Append(Func(x.T, i + 2, j)).Append(' '); i = j; }
            else sb.Append(Word(x)).Append(' ');
        }
        return sb.ToString().TrimEnd();
    }

    string Word(Tok x)
    {
        switch (x.K)
        {
            case K.Str: return x.ToString();
            case K.Var: Used.Add(x.T); return x.T;
            case K.QId: return "\"" + x.T.Replace("\"", "\"\"") + "\"";
            case K.Id: return Kw.Contains(x.T) || x.Is("NULL") ? x.T.ToUpperInvariant() : "\"" + x.T + "\"";
            default: return x.T;
        }
    }

    string Func(string name, int a, int b)
    {
        var args = Lexer.Split(T, a, b); string E(int k) => Emit(args[k].A, args[k].B);
        string Lit(int k) => "'" + Lexer.Text(T, args[k].A, args[k].B) + "'";
        var n = name.ToUpperInvariant();
        switch (n)
        {
            case "CAST":
                int asI = Enumerable.Range(a, b - a).Last(i => T[i].Is("AS"));
                return $"tconv('{Lexer.Text(T, asI + 1, b)}',{Emit(a, asI)})";
            case "CONVERT": return $"tconv({Lit(0)},{E(1)}{(args.Count > 2 ? "," + E(2) : "")})";
            case "DATEADD": case "DATEDIFF": return $"t{n.ToLowerInvariant()}({Lit(0)},{E(1)},{E(2)})";
            case "DATEPART": return $"tdatepart({Lit(0)},{E(1)})";
            case "YEAR": case "MONTH": case "DAY": return $"tdatepart('{n}',{E(0)})";
            case "SCOPE_IDENTITY": Used.Add("@__identity"); return "@__identity";
        }
        return (Ren.TryGetValue(name, out var m) ? m : name) + "(" + string.Join(",", args.Select((_, k) => E(k))) + ")";
    }
}
