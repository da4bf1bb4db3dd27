using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Persistence;

namespace TORLANEX.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in from stubs/ on a free port, with a new database made from the
    /// program's schema, and stops it at the end.
    /// </summary>
    public sealed class SqlServerStandIn : IDisposable
    {
        private readonly Process process;
        private readonly string databaseFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public SqlServerStandIn()
        {
            int port = FreePort();
            ProcessStartInfo start = new ProcessStartInfo("dotnet", string.Format("\"{0}\" {1} \"{2}\" \"{3}\"", Metadata("SqlServerStandIn"), port, databaseFile, Metadata("Schema")));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            // The stand-in prints one line once it listens.
            if (process.StandardOutput.ReadLine() == null) throw new InvalidOperationException("The SQL Server stand-in did not start.");
            Server = "127.0.0.1," + port;
        }

        public string Server { get; }

        public string ConnectionString
        {
            get { return Connection(Server).BuildConnectionString(); }
        }

        /// <summary>A port on this machine where nothing listens.</summary>
        internal static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>SQL login settings for the given server, as the settings dialog stores them.</summary>
        internal static ConfigStore.DbConnectionSettings Connection(string server)
        {
            ConfigStore.DbConnectionSettings connection = new ConfigStore.DbConnectionSettings();
            connection.Serwer = server;
            connection.BazaDanych = "ERP";
            connection.Uzytkownik = "sa";
            connection.Haslo = "tajne haslo";
            return connection;
        }

        private static string Metadata(string key)
        {
            return typeof(SqlServerStandIn).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == key).Value;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(databaseFile);
        }
    }
}
