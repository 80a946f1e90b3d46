// Stands in for Microsoft SQL Server: reads appsettings.json and accepts TDS clients on 127.0.0.1.
using System.Net;
using System.Net.Sockets;
using System.Text.Json;

namespace SqlServerStandIn;

sealed class Settings
{
    public int Port { get; set; } = 1433;
    public Dictionary<string, string> Logins { get; set; } = new();
    public string DefaultDatabase { get; set; } = "Jalnovo_Config";
    public string DataFolder { get; set; } = "data";
    public string Scripts { get; set; } = "../../Database/*.sql";
}

static class Program
{
    public static Settings Settings;
    public static string DataDir, ScriptDir, ScriptPattern;

    static void Main(string[] args)
    {
        string file = Path.GetFullPath(args.Length > 0 ? args[0] : "appsettings.json");
        string dir = Path.GetDirectoryName(file);
        Settings = JsonSerializer.Deserialize<Settings>(File.ReadAllText(file));
        Settings.Logins = new Dictionary<string, string>(Settings.Logins, StringComparer.OrdinalIgnoreCase);
        DataDir = Path.GetFullPath(Path.Combine(dir, Settings.DataFolder));
        Directory.CreateDirectory(DataDir);
        string scripts = Path.GetFullPath(Path.Combine(dir, Settings.Scripts));
        ScriptDir = Path.GetDirectoryName(scripts);
        ScriptPattern = Path.GetFileName(scripts);

        // Binds to loopback only, so unlike SQL Server, which can listen on every interface, no
        // other host can connect.
        var listener = new TcpListener(IPAddress.Loopback, Settings.Port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{Settings.Port}, data in {DataDir}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    public static string[] ScriptFiles() => Directory.Exists(ScriptDir)
        ? Directory.GetFiles(ScriptDir, ScriptPattern).OrderBy(f => f, StringComparer.Ordinal).ToArray()
        : Array.Empty<string>();
}
