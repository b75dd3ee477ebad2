// Stands in for SQL Server: parses T-SQL batches and procedures and steps them, every statement run by SQLite.
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer;

sealed class St { public string K, Name; public List<Tok> T; public St A, B; public List<St> L; public List<Arg> Args; }
sealed class Arg { public string Name, Type; public List<Tok> Expr; }
sealed class Var { public string Type; public object Value; }
sealed class ReturnEx : Exception { public int Status; }

sealed class Parser
{
    static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "BEGIN", "END", "RETURN", "EXEC", "EXECUTE", "COMMIT", "ROLLBACK", "CREATE" };
    readonly List<Tok> t; int p;
    Parser(string text) { t = Lexer.Lex(text); }

    public static List<St> Parse(string text) => new Parser(text).List(null);

    bool At(string w, int k = 0) => p + k < t.Count && t[p + k].Is(w);
    bool IsStart(int i) => i >= t.Count || t[i].Is(";") || t[i].K == K.Id && Starts.Contains(t[i].T);
    Exception Syntax() => new SqlError($"Incorrect syntax near '{(p < t.Count ? t[p].T : "end of batch")}'.", 102);
    List<Tok> Range(int a, int b) => t.GetRange(a, b - a);

    // Statements up to the END of a BEGIN block, or to the end of the batch.
    List<St> List(string end)
    {
        var l = new List<St>();
        while (p < t.Count && !(end != null && At(end))) if (Stmt() is St s) l.Add(s);
        if (end != null) { if (p >= t.Count) throw Syntax(); p++; }
        return l;
    }

    // Where the statement starting at s ends: at the next statement keyword outside parentheses and CASE.
    int End(int s)
    {
        bool sel = false, set = false; int cs = 0, i = s + 1;
        for (; i < t.Count; i++)
        {
            var x = t[i];
            if (x.Is("(")) { i = Lexer.Close(t, i); continue; }
            if (x.Is(")") || x.Is(";")) break;
            if (x.Is("CASE")) cs++;
            else if (x.Is("END") && cs > 0) cs--;
            else if (cs == 0 && IsStart(i))
            {
                if (x.Is("SELECT") && (t[i - 1].Is("UNION") || t[i - 1].Is("ALL"))) continue;
                if (x.Is("SELECT") && t[s].Is("INSERT") && !sel) { sel = true; continue; }
                if (x.Is("SET") && t[s].Is("UPDATE") && !set) { set = true; continue; }
                break;
            }
        }
        return i;
    }

    St Stmt()
    {
        var u = t[p].K == K.Id ? t[p].T.ToUpperInvariant() : t[p].T; int e = End(p); St s;
        switch (u)
        {
            case ";": p++; return null;
            case "BEGIN":
                p++; if (!At("TRAN") && !At("TRANSACTION")) return new St { K = "block", L = List("END") };
                p++; if (!IsStart(p)) p++;
                return new St { K = "tran", Name = u };
            case "COMMIT": case "ROLLBACK":
                p++; if (At("TRAN") || At("TRANSACTION")) p++; if (!IsStart(p)) p++;
                return new St { K = "tran", Name = u };
            case "IF":
                s = new St { K = "if", T = Range(p + 1, e) }; p = e;
                s.A = Stmt(); while (At(";")) p++;
                if (At("ELSE")) { p++; s.B = Stmt(); }
                return s;
            case "DECLARE":
                s = new St { K = "declare", Args = new() };
                foreach (var (a, b) in Lexer.Split(t, p + 1, e))
                {
                    int i = a + 1; if (t[i].Is("AS")) i++;
                    int ts = i++; if (i < b && t[i].Is("(")) i = Lexer.Close(t, i) + 1;
                    s.Args.Add(new Arg { Name = t[a].T.ToLowerInvariant(), Type = Lexer.Text(t, ts, i), Expr = i < b && t[i].Is("=") ? Range(i + 1, b) : null });
                }
                break;
            case "SET":
                s = t[p + 1].K == K.Var && t[p + 2].Is("=") ? new St { K = "set", Name = t[p + 1].T.ToLowerInvariant(), T = Range(p + 3, e) } : new St { K = "opt", T = Range(p + 1, e) };
                break;
            case "RETURN": s = new St { K = "return", T = e > p + 1 ? Range(p + 1, e) : null }; break;
            case "EXEC": case "EXECUTE":
                int k = p + 1; s = new St { K = "exec", Name = t[k++].T, Args = new() };
                while (k < e && t[k].Is(".")) { s.Name = t[k + 1].T; k += 2; }
                foreach (var (a, b) in Lexer.Split(t, k, e))
                    s.Args.Add(t[a].K == K.Var && b - a > 2 && t[a + 1].Is("=") ? new Arg { Name = t[a].T.ToLowerInvariant(), Expr = Range(a + 2, b) } : new Arg { Expr = Range(a, b) });
                break;
            case "CREATE" when At("PROC", 1) || At("PROCEDURE", 1):
                p += 2; s = new St { K = "proc", Name = t[p++].T, Args = new() };
                while (At(".")) { s.Name = t[p + 1].T; p += 2; }
                while (p < t.Count && t[p].K == K.Var)
                {
                    var a = new Arg { Name = t[p++].T.ToLowerInvariant() }; int ts = p++;
                    if (At("(")) p = Lexer.Close(t, p) + 1;
                    a.Type = Lexer.Text(t, ts, p);
                    if (At("=")) { int d = ++p; while (p < t.Count && !At(",") && !At("AS")) p++; a.Expr = Range(d, p); }
                    s.Args.Add(a); if (At(",")) p++;
                }
                if (!At("AS")) throw Syntax();
                p++; s.L = List(null); return s;
            case "END": case "ELSE": throw Syntax();
            default: s = new St { K = "sql", T = Range(p, e) }; break;
        }
        p = e; return s;
    }
}

sealed class Session : IDisposable
{
    public readonly SqliteConnection Db; public bool NoCount; public int Tran; public object Identity;
    public Session() { Db = new SqliteConnection(Engine.ConnStr); Db.Open(); Funcs.Register(Db); Engine.Lite(this, "PRAGMA busy_timeout=5000"); }
    // What the pool's reset (RESETCONNECTION) undoes.
    public void Reset() { if (Tran > 0) Engine.Lite(this, "ROLLBACK"); Tran = 0; NoCount = false; }
    public void Dispose() { try { Reset(); } catch (SqlError) { } Db.Dispose(); }
}

sealed class Ctx { public Session S; public Out O; public int Depth; public readonly Dictionary<string, Var> V = new(); }

static class Engine
{
    public static string ConnStr;
    static readonly ConcurrentDictionary<string, St> Procs = new(StringComparer.OrdinalIgnoreCase);

    static SqlError Wrap(SqliteException e)
    {
        var m = e.Message.Replace("SQLite Error " + e.SqliteErrorCode + ": ", "").Trim('\'', '.');
        var x = Regex.Match(m, @"^(no such table|no such column|NOT NULL constraint failed): (?:\S+\.)?(\S+)$");
        // Only missing tables, missing columns and NOT NULL failures get SQL Server's numbers and
        // wording (208, 207, 515); every other SQLite error keeps SQLite's text and gets 50000
        // plus the SQLite code, where SQL Server would give its own number.
        return !x.Success ? new(m + ".", 50000 + e.SqliteErrorCode) : x.Groups[1].Value switch
        {
            "no such table" => new($"Invalid object name '{x.Groups[2].Value}'.", 208),
            "no such column" => new($"Invalid column name '{x.Groups[2].Value}'.", 207),
            _ => new($"Cannot insert the value NULL into column '{x.Groups[2].Value}'; column does not allow nulls. INSERT fails.", 515)
        };
    }

    public static void Lite(Session s, string sql)
    {
        using var c = s.Db.CreateCommand(); c.CommandText = sql;
        try { c.ExecuteNonQuery(); } catch (SqliteException e) { throw Wrap(e); }
    }

    // A language batch: its statements stepped in order, then DONE.
    public static void Batch(Session s, string text, Out o)
    {
        var c = new Ctx { S = s, O = o };
        try { Run(Parser.Parse(text), c); }
        catch (ReturnEx) { }
        catch (Exception e) { Fail(c, e); }
        o.Done(0xFD, o.Err ? 2 : 0, 0, 0);
    }

    /// <summary>
    /// The first error ends the whole batch or RPC and rolls back any open transaction, while SQL
    /// Server ends only the statement for many errors and keeps the transaction open unless
    /// XACT_ABORT is on.
    /// </summary>
    static void Fail(Ctx c, Exception e)
    {
        var err = e as SqlError ?? new SqlError(e.Message);
        c.O.Error(err.Number, err.Class, err.Message);
        if (c.S.Tran > 0) { c.S.Tran = 0; try { Lite(c.S, "ROLLBACK"); } catch (SqlError) { } }
    }

    // An RPC: a stored procedure by name, or sp_executesql; then RETURNSTATUS and DONEPROC.
    public static void Rpc(Session s, string name, List<(string Name, object Val)> ps, Out o)
    {
        var c = new Ctx { S = s, O = o };
        try { o.RetStatus(name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) ? ExecSql(c, ps) : Call(c, name, ps)); }
        catch (Exception e) { Fail(c, e); }
        o.Done(0xFE, o.Err ? 2 : 0, 0, 0);
    }

    // sp_executesql: @stmt run with the parameters that @params declares.
    static int ExecSql(Ctx caller, List<(string Name, object Val)> ps)
    {
        int si = Math.Max(0, ps.FindIndex(x => x.Name == "@stmt")), pi = ps.FindIndex(x => x.Name == "@params");
        if (pi < 0 && ps.Count > 1 && ps[1].Name == null) pi = 1;
        var c = new Ctx { S = caller.S, O = caller.O, Depth = 1 };
        if (pi >= 0 && ps[pi].Val is string d && d.Trim().Length > 0)
        {
            var t = Lexer.Lex(d);
            foreach (var (a, b) in Lexer.Split(t, 0, t.Count))
            {
                var n = t[a].T.ToLowerInvariant(); var ty = Lexer.Text(t, a + 1, b); var v = ps.FindIndex(x => x.Name == n);
                c.V[n] = v >= 0 ? new Var { Type = ty, Value = Funcs.Conv(ty, ps[v].Val) } : throw new SqlError($"The parameterized query expects the parameter '{n}', which was not supplied.", 8178);
            }
        }
        bool nc = c.S.NoCount;
        try { Run(Parser.Parse(ps[si].Val as string ?? ""), c); } catch (ReturnEx) { } finally { c.S.NoCount = nc; }
        return 0;
    }

    static int Call(Ctx caller, string name, List<(string Name, object Val)> args)
    {
        if (!Procs.TryGetValue(name, out var pr)) throw new SqlError($"Could not find stored procedure '{name}'.", 2812);
        var c = new Ctx { S = caller.S, O = caller.O, Depth = caller.Depth + 1 }; int pos = 0;
        foreach (var (n, v) in args)
        {
            var a = n == null ? (pos < pr.Args.Count ? pr.Args[pos++] : throw new SqlError($"Procedure or function {pr.Name} has too many arguments specified.", 8144))
                : pr.Args.Find(x => x.Name == n) ?? throw new SqlError($"{n} is not a parameter for procedure {pr.Name}.", 8145);
            c.V[a.Name] = new Var { Type = a.Type, Value = Funcs.Conv(a.Type, v) };
        }
        foreach (var a in pr.Args.Where(x => !c.V.ContainsKey(x.Name)))
            c.V[a.Name] = a.Expr != null ? new Var { Type = a.Type, Value = Funcs.Conv(a.Type, Eval(a.Expr, c)) }
                : throw new SqlError($"Procedure or function '{pr.Name}' expects parameter '{a.Name}', which was not supplied.", 201);
        bool nc = c.S.NoCount; // SET NOCOUNT inside a procedure ends with it
        try { Run(pr.L, c); } catch (ReturnEx r) { return r.Status; } finally { c.S.NoCount = nc; }
        return 0;
    }

    static void Run(List<St> l, Ctx c) { foreach (var s in l) Run(s, c); }

    static void Run(St s, Ctx c)
    {
        switch (s.K)
        {
            case "block": Run(s.L, c); break;
            case "if": if (Truth(s.T, c)) Run(s.A, c); else if (s.B != null) Run(s.B, c); break;
            case "declare": foreach (var d in s.Args) c.V[d.Name] = new Var { Type = d.Type, Value = d.Expr == null ? null : Funcs.Conv(d.Type, Eval(d.Expr, c)) }; break;
            case "set": var v = Get(c, s.Name); v.Value = Funcs.Conv(v.Type, Eval(s.T, c)); break;
            // SET options other than NOCOUNT are accepted and ignored here, while SQL Server
            // applies them, for example XACT_ABORT or the ANSI settings.
            case "opt": if (s.T.Count > 1 && s.T[0].Is("NOCOUNT")) c.S.NoCount = s.T[1].Is("ON"); break;
            case "return": throw new ReturnEx { Status = s.T == null ? 0 : (int)((long?)Funcs.Conv("INT", Eval(s.T, c)) ?? 0) };
            case "tran":
                if (s.Name == "BEGIN") { if (c.S.Tran++ == 0) Lite(c.S, "BEGIN IMMEDIATE"); }
                else if (c.S.Tran == 0) throw new SqlError($"The {s.Name} TRANSACTION request has no corresponding BEGIN TRANSACTION.", s.Name == "COMMIT" ? 3902 : 3903);
                else if (s.Name == "ROLLBACK") { c.S.Tran = 0; Lite(c.S, "ROLLBACK"); }
                else if (--c.S.Tran == 0) Lite(c.S, "COMMIT");
                break;
            case "proc":
                if (c.Depth > 0) throw new SqlError("CREATE PROCEDURE must be the only statement in the batch.", 111);
                Procs[s.Name] = s; break;
            case "exec":
                c.O.RetStatus(Call(c, s.Name, s.Args.Select(a => (a.Name, Eval(a.Expr, c))).ToList()));
                c.O.Done(0xFE, 1, 0xE0, 0); break;
            default: Sql(s.T, c); break;
        }
    }

    static Var Get(Ctx c, string n) => c.V.TryGetValue(n, out var v) ? v : throw new SqlError($"Must declare the scalar variable \"{n}\".", 137);

    static SqliteCommand Cmd(Q q, Ctx c)
    {
        var cmd = c.S.Db.CreateCommand(); cmd.CommandText = q.Sql();
        foreach (var n in q.Used) cmd.Parameters.AddWithValue(n, (n == "@__identity" ? c.S.Identity : Get(c, n).Value) ?? DBNull.Value);
        return cmd;
    }

    static List<object[]> Rows(SqliteCommand cmd, out List<string> names)
    {
        var rows = new List<object[]>();
        try
        {
            using var r = cmd.ExecuteReader(); names = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToList();
            while (r.Read()) { var a = new object[r.FieldCount]; for (int i = 0; i < a.Length; i++) a[i] = r.IsDBNull(i) ? null : r.GetValue(i); rows.Add(a); }
        }
        catch (SqliteException e) { throw Wrap(e); }
        return rows;
    }

    static Q Query(List<Tok> t, Ctx c) => new(t, n => c.V.TryGetValue(n, out var v) ? v.Type : null);

    // Every expression is worked out by SQLite: SELECT <expr>, the variables bound.
    static object Eval(List<Tok> e, Ctx c)
    {
        using var cmd = Cmd(Query(e.Prepend(new Tok(K.Id, "SELECT")).ToList(), c), c);
        var rows = Rows(cmd, out _);
        return rows.Count == 0 ? null : rows[0][0];
    }

    static bool Truth(List<Tok> cond, Ctx c) => Eval(Lexer.Lex("CASE WHEN").Concat(cond).Concat(Lexer.Lex("THEN 1 ELSE 0 END")).ToList(), c) is 1L;

    static void Done(Ctx c, int cmd, long n) => c.O.Done(c.Depth > 0 ? 0xFF : 0xFD, 1 | (c.S.NoCount ? 0 : 0x10), cmd, n);

    static void Sql(List<Tok> t, Ctx c)
    {
        // Only SELECT, INSERT, UPDATE, DELETE and CREATE TABLE run here; statements SQL Server
        // accepts, such as ALTER TABLE, DROP TABLE or CREATE VIEW, fail with error 102.
        var verb = t[0].T.ToUpperInvariant();
        if (verb == "CREATE" && t.Count > 2 && t[1].Is("TABLE")) { CreateTable(t, c); return; }
        var q = Query(t, c);
        if (verb == "SELECT")
        {
            var its = Q.Items(q.T, 0).Items;
            if (its.Count > 0 && q.T[its[0].A].K == K.Var && its[0].B - its[0].A > 2 && q.T[its[0].A + 1].Is("=")) { Assign(q, its, c); return; }
            using var cmd = Cmd(q, c); var rows = Rows(cmd, out var names);
            var inf = q.Columns(); bool ok = inf.Count == names.Count;
            c.O.Result(names.Select((nm, i) => Out.Column(ok ? inf[i].Name : nm, ok ? inf[i].Type : null, rows, i)).ToList(), rows);
            Done(c, 0xC1, rows.Count);
        }
        else if (verb is "INSERT" or "UPDATE" or "DELETE")
        {
            using var cmd = Cmd(q, c); long n;
            try { n = cmd.ExecuteNonQuery(); } catch (SqliteException e) { throw Wrap(e); }
            if (verb == "INSERT" && n > 0 && Lexer.Tables.TryGetValue(q.T[q.T[1].Is("INTO") ? 2 : 1].T, out var tb) && tb.Identity != null)
                using (var li = c.S.Db.CreateCommand()) { li.CommandText = "SELECT last_insert_rowid()"; c.S.Identity = li.ExecuteScalar(); }
            Done(c, verb == "INSERT" ? 0xC3 : verb == "UPDATE" ? 0xC5 : 0xC4, n);
        }
        else throw new SqlError($"'{t[0].T} {(t.Count > 1 ? t[1].T : "")}' is not supported by this server.", 102);
    }

    // SELECT @a = x, @b = y FROM ...: the last row sets the variables.
    static void Assign(Q q, List<Item> its, Ctx c)
    {
        var t = new List<Tok> { q.T[0] };
        foreach (var it in its) { if (t.Count > 1) t.Add(new Tok(K.Op, ",")); t.AddRange(q.T.GetRange(it.A + 2, it.B - it.A - 2)); }
        using var cmd = Cmd(Query(t.Concat(q.T.Skip(Q.Items(q.T, 0).End)).ToList(), c), c); var rows = Rows(cmd, out _);
        if (rows.Count > 0) for (int i = 0; i < its.Count; i++) { var v = Get(c, q.T[its[i].A].T); v.Value = Funcs.Conv(v.Type, rows[^1][i]); }
        Done(c, 0xC1, rows.Count);
    }

    // CREATE TABLE: an IDENTITY column becomes SQLite's autoincrement key, text and dates compare without case.
    static void CreateTable(List<Tok> t, Ctx c)
    {
        int k = 2; var tb = new Table { Name = t[k++].T }; var defs = new List<string>();
        while (t[k].Is(".")) { tb.Name = t[k + 1].T; k += 2; }
        foreach (var (a, b) in Lexer.Split(t, k + 1, Lexer.Close(t, k)))
        {
            // Table-level CONSTRAINT, PRIMARY KEY, FOREIGN KEY, UNIQUE and CHECK clauses are
            // skipped, and column clauses other than IDENTITY, PRIMARY KEY, NOT NULL and DEFAULT
            // are dropped, so their violations are not reported the way SQL Server reports them.
            if (t[a].K == K.Id && t[a].T.ToUpperInvariant() is "CONSTRAINT" or "PRIMARY" or "FOREIGN" or "UNIQUE" or "CHECK") continue;
            int j = a + 2; if (j < b && t[j].Is("(")) j = Lexer.Close(t, j) + 1;
            string col = t[a].T, ty = Lexer.Text(t, a + 1, j), bt = Funcs.Type(ty).B, def = "";
            // The seed and increment after IDENTITY are passed over, so new values come from
            // SQLite's autoincrement rather than from the declared seed and step, as they would in
            // SQL Server.
            for (; j < b; j++)
                if (t[j].Is("IDENTITY")) tb.Identity = col;
                else if (t[j].Is("DEFAULT"))
                {
                    int s = j + 1, en = t[s].Is("(") ? Lexer.Close(t, s) + 1 : s + 1 < b && t[s + 1].Is("(") ? Lexer.Close(t, s + 1) + 1 : t[s].Is("-") ? s + 2 : s + 1;
                    def = $" DEFAULT ({new Q(t.GetRange(s, en - s), null).Sql()})"; j = en - 1;
                }
            tb.Cols.Add((col, ty));
            var lite = Funcs.IsInt(bt) || bt == "BIT" ? "INTEGER" : Funcs.IsDec(bt) || bt is "FLOAT" or "REAL" ? "REAL" : Funcs.IsBin(bt) ? "BLOB" : "TEXT COLLATE CI";
            defs.Add($"\"{col}\" " + (tb.Identity == col ? "INTEGER PRIMARY KEY AUTOINCREMENT" : lite + (t.Skip(a).Take(b - a).Any(x => x.Is("PRIMARY")) ? " PRIMARY KEY" : ""))
                + (Enumerable.Range(a, b - a - 1).Any(i => t[i].Is("NOT") && t[i + 1].Is("NULL")) ? " NOT NULL" : "") + def);
        }
        Lite(c.S, $"CREATE TABLE \"{tb.Name}\" ({string.Join(", ", defs)})");
        Lexer.Tables[tb.Name] = tb;
    }

    // Runs every db/*.sql script in name order, batches split at GO lines.
    public static void Load(string dir)
    {
        using var s = new Session();
        foreach (var f in Directory.GetFiles(dir, "*.sql").OrderBy(x => x, StringComparer.Ordinal))
            foreach (var batch in Regex.Split(File.ReadAllText(f), @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Where(x => x.Trim().Length > 0))
            {
                var o = new Out(); Batch(s, batch, o);
                if (o.Err) Console.Error.WriteLine($"{Path.GetFileName(f)}: {o.Errors}\n  in: {batch.Trim()[..Math.Min(120, batch.Trim().Length)]}");
            }
    }
}
