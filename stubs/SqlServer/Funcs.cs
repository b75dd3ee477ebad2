// Stands in for SQL Server: its type conversions, dates read day first, and the built-in functions SQLite lacks.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer;

sealed class SqlError : Exception
{
    public readonly int Number; public readonly byte Class;
    public SqlError(string msg, int number = 50000, byte cls = 16) : base(msg) { Number = number; Class = cls; }
}

static class Funcs
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly CultureInfo EsAr = CultureInfo.GetCultureInfo("es-AR");
    static readonly CompareInfo Cmp = EsAr.CompareInfo;
    const string Canon = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly string[] Ymd = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd" };
    static readonly string[] Dmy = { "d/M/yyyy", "d/M/yyyy H:mm", "d/M/yyyy H:mm:ss.FFFFFFF", "d/M/yyyy h:mm tt", "d/M/yyyy h:mm:ss tt" };

    // Day first, as an es-AR login reads dates (with es-AR's "p. m."), or ISO.
    public static DateTime? Date(string s)
    {
        s = Regex.Replace(s.Trim(), @"\s*([ap])\.?\s*m\.?$", m => " " + m.Groups[1].Value.ToUpperInvariant() + "M", RegexOptions.IgnoreCase);
        // Every text in yyyy-MM-dd form is read as year, month, day here. For datetime, SQL Server
        // reads that form by the session's date format, so with a day-first format it takes the
        // second number as the day; only forms such as yyyyMMdd or the one with T read the same
        // under every format.
        return DateTime.TryParseExact(s, Ymd.Concat(Dmy).ToArray(), Inv, DateTimeStyles.AllowWhiteSpaces, out var d) ? d : null;
    }

    public static DateTime ToDate(object v) => v switch
    {
        string s => Date(s) ?? throw new SqlError($"Conversion failed when converting date and/or time from character string.", 241),
        long l => new DateTime(1900, 1, 1).AddDays(l),
        double x => new DateTime(1900, 1, 1).AddDays(x),
        _ => throw new SqlError("Invalid date value.", 241)
    };

    public static (string B, int P, int S) Type(string t)
    {
        t = t.ToUpperInvariant().Replace(" ", "");
        int i = t.IndexOf('('); if (i < 0) return (t, -1, t is "DECIMAL" or "NUMERIC" ? 0 : t is "MONEY" or "SMALLMONEY" ? 4 : -1);
        var a = t[(i + 1)..].TrimEnd(')').Split(',');
        int.TryParse(a[0], out int p); return (t[..i], a[0] == "MAX" ? -1 : p, a.Length > 1 ? int.Parse(a[1]) : (t[..i] is "DECIMAL" or "NUMERIC" ? 0 : -1));
    }

    public static bool IsInt(string b) => b is "INT" or "BIGINT" or "SMALLINT" or "TINYINT";
    public static bool IsDec(string b) => b is "DECIMAL" or "NUMERIC" or "MONEY" or "SMALLMONEY";
    public static bool IsDate(string b) => b is "DATETIME" or "SMALLDATETIME" or "DATETIME2" or "DATE";
    public static bool IsText(string b) => b.Contains("CHAR") || b is "TEXT" or "NTEXT";
    public static bool IsBin(string b) => b.Contains("BINARY") || b is "IMAGE";

    public static double Dbl(object v) => v switch
    {
        long l => l, double d => d, byte[] => 0,
        string s => double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d) ? d : throw new SqlError($"Error converting data type varchar to numeric.", 8114),
        _ => Convert.ToDouble(v, Inv)
    };

    static string Str(object v) => v switch { double d => ((decimal)d).ToString(Inv), byte[] b => Encoding.Latin1.GetString(b), _ => Convert.ToString(v, Inv) };

    // CAST / CONVERT to a T-SQL type, giving a value as SQLite keeps it.
    public static object Conv(string type, object v, int style = 0)
    {
        if (v == null || v is DBNull) return null;
        var (b, p, s) = Type(type);
        if (IsInt(b))
        {
            if (v is long) return v;
            if (v is double d) return (long)Math.Truncate(d);
            var t = Str(v).Trim();
            return long.TryParse(t, NumberStyles.AllowLeadingSign, Inv, out var l) ? l : throw new SqlError($"Conversion failed when converting the varchar value '{t}' to data type int.", 245);
        }
        if (b == "BIT") return v is string bs ? (bs.Trim().ToUpperInvariant() is "TRUE" or "1" ? 1L : bs.Trim().ToUpperInvariant() is "FALSE" or "0" ? 0L : throw new SqlError($"Conversion failed when converting the varchar value '{bs}' to data type bit.", 245)) : Dbl(v) != 0 ? 1L : 0L;
        if (IsDec(b)) { var d = Dbl(v); return s < 0 ? d : (double)Math.Round((decimal)d, s, MidpointRounding.AwayFromZero); }
        if (b is "FLOAT" or "REAL") return Dbl(v);
        if (IsDate(b)) return ToDate(v).ToString(b == "DATE" ? "yyyy-MM-dd" : Canon);
        if (IsText(b))
        {
            var r = Str(v);
            // Style 0 keeps the stored text, so CONVERT(varchar, a datetime) gives yyyy-MM-dd
            // HH:mm:ss.fff here, while SQL Server's default style puts the month name first.
            // Styles outside the five in Styled fall back to that same text.
            if (style != 0 && v is string && Regex.IsMatch(r, @"^\d{4}-\d\d-\d\d") && Date(r) is DateTime dt) r = Styled(dt, style);
            int n = p > 0 ? p : (p == -1 && type.Contains('(')) || b is "TEXT" or "NTEXT" ? int.MaxValue : 30;
            return r.Length > n ? r[..n] : r;
        }
        if (IsBin(b)) return v is string bt ? Encoding.Latin1.GetBytes(bt) : v;
        return v;
    }

    static string Styled(DateTime d, int style) => d.ToString(style switch
    {
        103 => "dd/MM/yyyy", 108 => "HH:mm:ss", 112 => "yyyyMMdd", 120 => "yyyy-MM-dd HH:mm:ss", 23 => "yyyy-MM-dd", _ => Canon
    }, Inv);

    // A SQLite value as the .NET value of a T-SQL column type (for the TDS rows).
    public static object Net(string b, int scale, object v)
    {
        if (v == null || v is DBNull) return null;
        switch (b)
        {
            case "INT": return (int)Convert.ToInt64(Conv("INT", v));
            case "BIGINT": return Convert.ToInt64(Conv("INT", v));
            case "BIT": return (long)Conv("BIT", v) != 0;
            case "DECIMAL": var m = (decimal)Dbl(v); return scale >= 0 ? Math.Round(m, scale, MidpointRounding.AwayFromZero) : m;
            case "FLOAT": return Dbl(v);
            case "DATETIME": return ToDate(v);
            case "VARBINARY": return Conv("VARBINARY", v);
            default: return Str(v);
        }
    }

    // A .NET parameter value as SQLite keeps it.
    public static object Lite(object v) => v switch
    {
        null or DBNull => null,
        bool x => x ? 1L : 0L,
        int or short or byte or long => Convert.ToInt64(v),
        decimal or float or double => Convert.ToDouble(v, Inv),
        DateTime d => d.ToString(Canon),
        _ => v
    };

    public static int Scale(decimal d) => (decimal.GetBits(d / 1.000000000000000000000000000000000m)[3] >> 16) & 0xFF;

    static object Add(object a, object b)
    {
        if (a is null or DBNull || b is null or DBNull) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is string || b is string)
        {
            string s = a as string ?? (string)b;
            // Text that is not a number is concatenated with the other operand here, so 'a' + 1
            // gives 'a1'. SQL Server instead converts the text to the number's type and fails with
            // a conversion error.
            if (!double.TryParse(s.Trim(), NumberStyles.Float, Inv, out _)) return Str(a) + Str(b);
        }
        if (a is long la && b is long lb) return la + lb;
        if ((a is long || a is string) && (b is long || b is string) && long.TryParse(Str(a).Trim(), out var l1) && long.TryParse(Str(b).Trim(), out var l2)) return l1 + l2;
        return Dbl(a) + Dbl(b);
    }

    /// <summary>
    /// Only these dateparts are known here. Others that SQL Server accepts, such as quarter,
    /// second, dayofyear or weekday, raise error 155 in this stub.
    /// </summary>
    static string Part(object p) => ((string)p).ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "mm" or "m" or "month" => "month", "wk" or "ww" or "week" => "week", "dd" or "d" or "day" => "day",
        "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute", var x => throw new SqlError($"'{x}' is not a recognized datepart option.", 155)
    };

    static int DatePart(string part, DateTime d) => part switch
    {
        "year" => d.Year, "month" => d.Month, "day" => d.Day, "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1, "hour" => d.Hour, _ => d.Minute
    };

    static long Diff(string part, DateTime a, DateTime b) => part switch
    {
        "year" => b.Year - a.Year, "month" => (b.Year - a.Year) * 12 + b.Month - a.Month, "day" => (long)(b.Date - a.Date).TotalDays,
        "week" => (long)(b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7,
        "hour" => b.Ticks / TimeSpan.TicksPerHour - a.Ticks / TimeSpan.TicksPerHour, _ => b.Ticks / TimeSpan.TicksPerMinute - a.Ticks / TimeSpan.TicksPerMinute
    };

    static bool Nul(object[] a) => a.Any(x => x is null or DBNull);

    public static void Register(SqliteConnection c)
    {
        c.CreateCollation("CI", (x, y) => Cmp.Compare(x.TrimEnd(), y.TrimEnd(), CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType));
        void F(string n, Func<object[], object> f) => c.CreateFunction(n, f, false);
        c.CreateFunction("upper", (object v) => v is null or DBNull ? null : Str(v).ToUpper(EsAr));
        F("tnow", a => DateTime.Now.ToString(Canon));
        F("tconv", a => Conv((string)a[0], a[1], a.Length > 2 && a[2] is long st ? (int)st : 0));
        F("tadd", a => Add(a[0], a[1]));
        F("tlen", a => Nul(a) ? null : (long)Str(a[0]).TrimEnd().Length);
        F("tright", a => { if (Nul(a)) return null; var s = Str(a[0]); return s[Math.Max(0, s.Length - (int)Dbl(a[1]))..]; });
        F("tdateadd", a => Nul(a) ? null : (Part(a[0]) switch
        {
            "year" => ToDate(a[2]).AddYears((int)Dbl(a[1])), "month" => ToDate(a[2]).AddMonths((int)Dbl(a[1])), "week" => ToDate(a[2]).AddDays(7 * (int)Dbl(a[1])),
            "hour" => ToDate(a[2]).AddHours((int)Dbl(a[1])), "minute" => ToDate(a[2]).AddMinutes((int)Dbl(a[1])), _ => ToDate(a[2]).AddDays((int)Dbl(a[1]))
        }).ToString(Canon));
        F("tdatediff", a => Nul(a) ? null : Diff(Part(a[0]), ToDate(a[1]), ToDate(a[2])));
        F("tdatepart", a => Nul(a) ? null : (long)DatePart(Part(a[0]), ToDate(a[1])));
    }
}
