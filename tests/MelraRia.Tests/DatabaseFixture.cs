/*
 * Runs once for every test class in the "db" collection. The constructor starts a database server
 * process and waits until it reports that it is listening. It then installs the connection string
 * and runs the program's start-up services. Dispose kills the process and removes the database
 * file and its companion files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DataAccessLayer;
using EnCryptDecrypt;
using MelraRia;
using Xunit;

namespace MelraRia.Tests
{
    // Starts the SQL Server stand-in on a free loopback port with a fresh database made from
    // Database/MelraRia.sql, and points the program's connection string at it.
    public sealed class DatabaseFixture : IDisposable
    {
        readonly Process server;
        readonly string dbFile;

        public DatabaseFixture()
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            int port;
            // Binding a listener to port 0 makes the OS pick a free loopback port. The port number
            // is read and the listener is stopped so the server can take the port.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            dbFile = Path.Combine(Path.GetTempPath(), "melraria-test-" + Guid.NewGuid().ToString("N") + ".db");
            var psi = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --db \"{2}\" --init \"{3}\" --user sa --password Test#1",
                Path.Combine(root, "stubs/SqlServer/bin/Release/net10.0/SqlServerStandIn.dll"), port, dbFile, Path.Combine(root, "src/Database/MelraRia.sql")))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            server = Process.Start(psi);
            string line;
            // Standard output is read until a line starts with "listening". A null read means the
            // process closed its output before that, so its standard error is reported instead.
            while ((line = server.StandardOutput.ReadLine()) != null && !line.StartsWith("listening")) { }
            if (line == null) throw new Exception("SQL Server stand-in did not start: " + server.StandardError.ReadToEnd());
            string con = "Data Source=127.0.0.1," + port + ";Initial Catalog=MelraRia;User ID=sa;Password=Test#1;Encrypt=False";
            // The connection string is passed to decryptconstring in the encrypted form that
            // CryptorEngine.Encrypt produces.
            CommonUtility.decryptconstring(CryptorEngine.Encrypt(con, true));
            // The start-up services, as Program.Main runs them before Login.
            typeof(Login).Assembly.GetType("MelraRia.Program").GetMethod("RunStartupServices", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
        }

        public void Dispose()
        {
            try { server.Kill(); server.WaitForExit(5000); } catch { }
            // Each file is deleted in its own try, so a missing "-wal" or "-shm" file does not
            // stop the other deletions.
            foreach (var f in new[] { dbFile, dbFile + "-wal", dbFile + "-shm" }) try { File.Delete(f); } catch { }
        }
    }

    /// <summary>
    /// Every class marked [Collection("db")] shares one DatabaseFixture instance, and xUnit does
    /// not run those classes in parallel with each other.
    /// </summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<DatabaseFixture> { }
}
