// Stands in for SQL Server: runs db/*.sql into a fresh SQLite database and serves TDS on 127.0.0.1:1433 (or the port given as argument or in ZSQL_PORT).
using System.Net;
using System.Net.Sockets;
using SqlServer;

int port = args.Length > 0 ? int.Parse(args[0]) : int.TryParse(Environment.GetEnvironmentVariable("ZSQL_PORT"), out var ep) ? ep : 1433;
// db/ beside stubs/, found upwards from the working folder or from the program's own.
string db = Environment.GetEnvironmentVariable("ZSQL_DB");
foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
    for (var d = new DirectoryInfo(start); db == null && d != null; d = d.Parent)
        if (Directory.Exists(Path.Combine(d.FullName, "db")) && Directory.Exists(Path.Combine(d.FullName, "stubs"))) db = Path.Combine(d.FullName, "db");

// One in-memory database for all connections, alive while this first connection stays open.
Engine.ConnStr = $"Data Source=zsql{port};Mode=Memory;Cache=Shared";
var keep = new Session();
if (db != null) Engine.Load(db); else Console.Error.WriteLine("db/ folder not found: no scripts run");

var l = new TcpListener(IPAddress.Loopback, port);
l.Start();
Console.WriteLine($"listening on 127.0.0.1:{port}");
while (true)
{
    var c = l.AcceptTcpClient(); c.NoDelay = true;
    new Thread(new Conn(c).Serve) { IsBackground = true }.Start();
}
