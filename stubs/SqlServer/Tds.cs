// Stands in for SQL Server: the TDS 7.4 side of a connection (pre-login, login, batches, RPC, result tokens).
using System.Net.Sockets;
using System.Text;

namespace SqlServer;

sealed class Col { public string Name, B; public int Scale; }

// The tokens of one response.
sealed class Out
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    readonly MemoryStream m = new(); public bool Err; public string Errors = "";
    void B(int v) => m.WriteByte((byte)v);
    void U16(int v) { B(v); B(v >> 8); }
    void U32(long v) { U16((int)(v & 0xFFFF)); U16((int)(v >> 16 & 0xFFFF)); }
    void U64(long v) { U32(v & 0xFFFFFFFF); U32(v >> 32); }
    void Str(string s) => m.Write(Encoding.Unicode.GetBytes(s));
    void BStr(string s) { B(s.Length); Str(s); }
    public byte[] Bytes => m.ToArray();

    public void EnvStr(int type, string v) { B(0xE3); U16(3 + 2 * v.Length); B(type); BStr(v); B(0); }
    public void EnvColl() { B(0xE3); U16(8); B(7); B(5); m.Write(Collation); B(0); }
    public void LoginAck() { const string n = "Microsoft SQL Server"; B(0xAD); U16(10 + 2 * n.Length); B(1); B(0x74); B(0); B(0); B(4); BStr(n); B(16); B(0); B(0x03); B(0xE8); }
    public void Done(int tok, int status, int cmd, long n) { B(tok); U16(status); U16(cmd); U64(n); }
    public void RetStatus(int s) { B(0x79); U32(s); }

    public void Error(int num, byte cls, string msg)
    {
        const string srv = "ZALTELIN"; Err = true; Errors += msg + " ";
        B(0xAA); U16(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * srv.Length + 1 + 4); U32(num); B(1); B(cls); U16(msg.Length); Str(msg); BStr(srv); B(0); U32(1);
    }

    // A result column from its inferred T-SQL type, checked against (or else taken from) the values.
    public static Col Column(string name, string type, List<object[]> rows, int i)
    {
        var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
        string b = null; int scale = -1;
        if (type != null)
        {
            var (tb, _, ts) = Funcs.Type(type);
            // Every integer type other than BIGINT and BIT is sent as int, REAL as float, and
            // SMALLDATETIME, DATE and DATETIME2 as datetime, so a client sees those types. SQL
            // Server reports each column's own type.
            b = tb is "BIGINT" or "BIT" ? tb : Funcs.IsInt(tb) ? "INT" : Funcs.IsDec(tb) ? "DECIMAL" : tb is "FLOAT" or "REAL" ? "FLOAT" : Funcs.IsDate(tb) ? "DATETIME" : Funcs.IsBin(tb) ? "VARBINARY" : "NVARCHAR";
            scale = ts;
            try { foreach (var v in vals) Funcs.Net(b, scale, v); } catch (Exception) { b = null; }
        }
        if (b == null)
        {
            b = vals.Count == 0 || vals.All(v => v is long) ? (vals.Any(v => (long)v is > int.MaxValue or < int.MinValue) ? "BIGINT" : "INT")
                : vals.All(v => v is long or double) ? "DECIMAL" : vals.All(v => v is byte[]) ? "VARBINARY" : "NVARCHAR";
            scale = -1;
        }
        if (b == "DECIMAL" && scale < 0) scale = Math.Min(10, vals.Select(v => Funcs.Scale((decimal)Funcs.Dbl(v))).DefaultIfEmpty(0).Max());
        return new Col { Name = name, B = b, Scale = scale };
    }

    void Type(Col c)
    {
        switch (c.B)
        {
            case "INT": B(0x26); B(4); break;
            case "BIGINT": B(0x26); B(8); break;
            case "BIT": B(0x68); B(1); break;
            // Decimal columns always report precision 38 here, where SQL Server sends the column's
            // declared precision.
            case "DECIMAL": B(0x6A); B(17); B(38); B(c.Scale); break;
            case "FLOAT": B(0x6D); B(8); break;
            case "DATETIME": B(0x6F); B(8); break;
            case "VARBINARY": B(0xA5); U16(0xFFFF); break;
            default: B(0xE7); U16(0xFFFF); m.Write(Collation); break;
        }
    }

    void Value(Col c, object raw)
    {
        var v = Funcs.Net(c.B, c.Scale, raw);
        if (v == null) { if (c.B is "VARBINARY" or "NVARCHAR") U64(-1); else B(0); return; }
        switch (v)
        {
            case int x: B(4); U32(x); break;
            case long x: B(8); U64(x); break;
            case bool x: B(1); B(x ? 1 : 0); break;
            case double x: B(8); U64(BitConverter.DoubleToInt64Bits(x)); break;
            case decimal x:
                var bits = decimal.GetBits(decimal.Truncate(Math.Abs(x) * (decimal)Math.Pow(10, c.Scale)));
                B(17); B(x >= 0 ? 1 : 0); U32(bits[0]); U32(bits[1]); U32(bits[2]); U32(0); break;
            case DateTime x:
                var t = (long)Math.Round(x.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)); int days = (x.Date - new DateTime(1900, 1, 1)).Days;
                if (t >= 25920000) { t = 0; days++; }
                B(8); U32(days); U32(t); break;
            default:
                var d = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                U64(d.Length); if (d.Length > 0) { U32(d.Length); m.Write(d); } U32(0); break;
        }
    }

    public void Result(List<Col> cols, List<object[]> rows)
    {
        B(0x81); U16(cols.Count);
        foreach (var c in cols) { U32(0); U16(1); Type(c); BStr(c.Name); }
        foreach (var r in rows) { B(0xD1); for (int i = 0; i < cols.Count; i++) Value(cols[i], r[i]); }
    }
}

// One client connection.
sealed class Conn
{
    static readonly object Gate = new();
    readonly Stream s; int size = 4096; Session ses;
    public Conn(TcpClient c) { s = c.GetStream(); }

    bool Read(out int type, out int status, out byte[] data)
    {
        var ms = new MemoryStream(); type = status = -1; data = null; var h = new byte[8];
        do
        {
            if (!Fill(h)) return false;
            if (type < 0) { type = h[0]; status = h[1]; }
            var body = new byte[(h[2] << 8 | h[3]) - 8]; if (!Fill(body)) return false;
            ms.Write(body);
            if (h[0] == 6) break;
        } while ((h[1] & 1) == 0);
        data = ms.ToArray(); return true;
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r) if ((r = s.Read(b, n, b.Length - n)) <= 0) return false;
        return true;
    }

    void Send(byte[] d)
    {
        int max = size - 8, id = 1;
        for (int off = 0; off < d.Length || off == 0; off += max)
        {
            int n = Math.Min(max, d.Length - off); bool last = off + n >= d.Length;
            s.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x34, (byte)id++, 0 });
            s.Write(d, off, n); if (last) break;
        }
        s.Flush();
    }

    public void Serve()
    {
        try
        {
            while (Read(out int type, out int status, out var d))
            {
                var o = new Out();
                lock (Gate)
                {
                    if ((status & 0x18) != 0 && ses != null) ses.Reset();
                    switch (type)
                    {
                        // Every pre-login gets this same fixed reply whatever options the client
                        // sent. SQL Server's reply follows the client's options, for example on
                        // encryption.
                        case 0x12: Send(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 16, 0, 0x03, 0xE8, 0, 0, 2, 0, 0 }); continue;
                        case 0x10: Login(d, o); break;
                        case 0x01: int h = BitConverter.ToInt32(d, 0); Engine.Batch(ses, Encoding.Unicode.GetString(d, h, d.Length - h), o); break;
                        case 0x03: Rpc(d, o); break;
                        case 0x06: o.Done(0xFD, 0x20, 0, 0); break;
                        // Request types SQL Server handles beyond these, such as bulk load and
                        // transaction manager requests, get an error here.
                        default: o.Error(50000, 16, $"Requests of type {type} are not supported by this server."); o.Done(0xFD, 2, 0, 0); break;
                    }
                }
                Send(o.Bytes);
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { lock (Gate) ses?.Dispose(); s.Dispose(); }
    }

    /// <summary>
    /// Any login is accepted here without checking the user or password, and any database name is
    /// echoed back. SQL Server rejects bad credentials and databases that do not exist with an
    /// error.
    /// </summary>
    void Login(byte[] d, Out o)
    {
        string Field(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), 2 * BitConverter.ToUInt16(d, at + 2));
        size = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
        ses = new Session(); var db = Field(68);
        o.EnvStr(1, db.Length > 0 ? db : "Zaltelin"); o.EnvColl(); o.EnvStr(2, "Español"); o.LoginAck(); o.EnvStr(4, size.ToString());
        o.Done(0xFD, 0, 0, 0);
    }

    void Rpc(byte[] d, Out o)
    {
        var r = new Rd { D = d, P = BitConverter.ToInt32(d, 0) };
        while (r.P < d.Length)
        {
            int n = r.U16(); string name = n == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "sp_unsupported") : r.Str(n);
            r.U16();
            var ps = new List<(string, object)>();
            while (r.P < d.Length && d[r.P] is not (0xFF or 0x80))
            {
                var pn = r.Str(r.B()); r.B();
                ps.Add((pn.Length > 0 ? pn.ToLowerInvariant() : null, Funcs.Lite(r.Value())));
            }
            Engine.Rpc(ses, name, ps, o);
            if (r.P < d.Length) r.P++;
        }
    }

    sealed class Rd
    {
        public byte[] D; public int P;
        static Rd() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        public int B() => D[P++];
        public int U16() { P += 2; return BitConverter.ToUInt16(D, P - 2); }
        public int I32() { P += 4; return BitConverter.ToInt32(D, P - 4); }
        public byte[] Take(int n) { P += n; return D[(P - n)..P]; }
        public string Str(int chars) => Encoding.Unicode.GetString(Take(2 * chars));

        byte[] Plp()
        {
            if (BitConverter.ToUInt64(D, P) == ulong.MaxValue) { P += 8; return null; }
            P += 8; var ms = new MemoryStream();
            for (int n; (n = I32()) > 0;) ms.Write(Take(n));
            return ms.ToArray();
        }

        // A parameter's TYPE_INFO and value, for the types the client sends.
        public object Value()
        {
            int t = B();
            switch (t)
            {
                case 0x26 or 0x68 or 0x6D or 0x6F:
                    B(); int len = B(); var v = Take(len);
                    return len == 0 ? null : t == 0x68 ? v[0] != 0 : t == 0x6D ? (len == 4 ? BitConverter.ToSingle(v) : BitConverter.ToDouble(v))
                        : t == 0x6F ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v)).AddTicks((long)(BitConverter.ToUInt32(v, 4) * (TimeSpan.TicksPerSecond / 300.0)))
                        : len == 8 ? BitConverter.ToInt64(v) : len == 4 ? BitConverter.ToInt32(v) : len == 2 ? BitConverter.ToInt16(v) : v[0];
                case 0x6A or 0x6C:
                    B(); B(); int scale = B(), dl = B(); if (dl == 0) return null;
                    int sign = B(); var mag = Take(dl - 1).Concat(new byte[16]).ToArray();
                    return new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), sign == 0, (byte)scale);
                case 0x2A:
                    int sc = B(), tl = B(); if (tl == 0) return null;
                    var tb = Take(tl); long ticks = 0;
                    for (int i = tl - 4; i >= 0; i--) ticks = ticks << 8 | tb[i];
                    return new DateTime(1, 1, 1).AddDays(tb[tl - 3] | tb[tl - 2] << 8 | tb[tl - 1] << 16).AddTicks(ticks * (long)Math.Pow(10, 7 - sc));
                case 0xA7 or 0xAF or 0xE7 or 0xEF or 0xA5 or 0xAD:
                    int max = U16(); bool bin = t is 0xA5 or 0xAD; if (!bin) Take(5);
                    byte[] data; if (max == 0xFFFF) data = Plp(); else { int l = U16(); data = l == 0xFFFF ? null : Take(l); }
                    return data == null || bin ? data : Text(t is 0xE7 or 0xEF, data);
                case 0x23 or 0x63 or 0x22:
                    I32(); if (t != 0x22) Take(5); int ll = I32();
                    if (ll == -1) return null; var td = Take(ll);
                    return t == 0x22 ? td : Text(t == 0x63, td);
                default: throw new SqlError($"Unsupported parameter type 0x{t:X2}.");
            }
        }

        static string Text(bool unicode, byte[] d) => unicode ? Encoding.Unicode.GetString(d) : Encoding.GetEncoding(1252).GetString(d);
    }
}
