using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanveRia.Tests
{
    /// <summary>
    /// Runs the backend stand-in on the ApiUrl port of tests/App.config with a fresh data folder for the "Backend" collection.
    /// </summary>
    public class BackendFixture : IDisposable
    {
        public static readonly string Url = ConfigurationManager.AppSettings["ApiUrl"];
        private readonly Process process;
        private readonly string dataDir = Path.Combine(Path.GetTempPath(), "backend-" + Guid.NewGuid().ToString("N"));

        public BackendFixture()
        {
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Backend/bin/Release/net48/Backend.exe"));
            Directory.CreateDirectory(dataDir);
            bool win = Environment.OSVersion.Platform == PlatformID.Win32NT;
            string args = new Uri(Url).Port + " \"" + dataDir + "\"";
            ProcessStartInfo psi = new ProcessStartInfo(win ? exe : "mono", win ? args : "\"" + exe + "\" " + args)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true
            };
            process = Process.Start(psi);
            // the stand-in prints this line once its listener is up; a foreign listener on the port makes it exit instead
            ManualResetEventSlim started = new ManualResetEventSlim();
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("Backend stand-in")) started.Set(); };
            process.BeginOutputReadLine();
            for (int i = 0; !started.Wait(200); i++)
            {
                if (process.HasExited || i > 150)
                {
                    Dispose();
                    throw new InvalidOperationException("backend stand-in did not start on " + Url + ": " + exe);
                }
            }
        }

        /// <summary>
        /// The last SMS code the stand-in "sent" to tel (it keeps them in sms.json instead of sending).
        /// </summary>
        public string SmsCode(string tel)
        {
            return (string)JObject.Parse(File.ReadAllText(Path.Combine(dataDir, "sms.json")))[tel];
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit(5000);
            }
            try { Directory.Delete(dataDir, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Backend")]
    public class BackendCollection : ICollectionFixture<BackendFixture>
    {
    }
}
