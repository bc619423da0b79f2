using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Bririnor.DBUtility;
using Xunit;

namespace calnotra.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServerStandIn) once per test run on the port of the App.config
    /// connection string, over a new database made by calnotra/db/calnotra.sql; stops it at the end.
    /// Test runs in other worktrees use the same port, so they take turns through a lock file.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        const string LockFile = "/tmp/calnotra-standin.lock";
        readonly Process process;
        readonly string db = Path.Combine(Path.GetTempPath(), "calnotra-test-" + Guid.NewGuid().ToString("N") + ".db");

        public StandIn()
        {
            TakeLock();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "calnotra.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            string dll = Path.Combine(root, "stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll");
            string init = Path.Combine(root, "calnotra/db/calnotra.sql");
            string port = Regex.Match(PubConstant.GetConnectionString(), @"Data Source=[^,;]+,(\d+)").Groups[1].Value;
            var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port + " \"" + db + "\"" + (File.Exists(init) ? " \"" + init + "\"" : ""))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            process = Process.Start(psi);
            string line = process.StandardOutput.ReadLine();
            if (line != "ready")
            {
                Dispose();
                throw new InvalidOperationException("The SQL Server stand-in did not start (" + line + ").");
            }
        }

        /// <summary>Creates the lock file holding this process id; a lock left by a process that is gone is taken over.</summary>
        static void TakeLock()
        {
            while (true)
            {
                try
                {
                    using (var f = new FileStream(LockFile, FileMode.CreateNew))
                    using (var w = new StreamWriter(f)) w.Write(Process.GetCurrentProcess().Id);
                    return;
                }
                catch (IOException)
                {
                    string pid = "";
                    try { pid = File.ReadAllText(LockFile).Trim(); } catch (IOException) { }
                    if (pid != "" && !Directory.Exists("/proc/" + pid)) File.Delete(LockFile);
                    else Thread.Sleep(500);
                }
            }
        }

        public void Dispose()
        {
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(); } catch (InvalidOperationException) { }
            foreach (string f in new[] { db, db + "-wal", db + "-shm" }) File.Delete(f);
            File.Delete(LockFile);
        }
    }

    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<StandIn> { }
}
