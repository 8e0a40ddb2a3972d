/*
 * The Overseer service, run as a program (under Mono: mono OverseerSvc.exe). It logs to the Logs
 * folder beside the data, opens the application, registers itself where Windows keeps services (so
 * the console and the service manager find it), answers the console over remoting and monitors the
 * resources until it is told to stop (SIGTERM, as the service manager stops it, or SIGINT).
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Mono.Unix;
using Mono.Unix.Native;
using NorroVio;
using OverseerLib;

namespace OverseerSvc
{
    public class OverseerService
    {
        public static void Main(string[] args)
        {
            string strLogDirectory = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BelviMex"), "Overseer"), "Logs");
            Directory.CreateDirectory(strLogDirectory);
            Log.Init(Log.LogLevel.Default, 10, strLogDirectory);

            OverseerApp app = OverseerApp.GetInstance(null);

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\OverseerSvc"))
            {
                key.SetValue("ImagePath", String.Format("\"{0}\"", Assembly.GetExecutingAssembly().Location));
                key.SetValue("ObjectName", "LocalSystem");
                key.SetValue("DisplayName", "Overseer");
            }

            ServiceCommunicator.Register();
            ResourceMonitor monitor = new ResourceMonitor();
            monitor.Start();
            OverseerLog.Write("Overseer service started");

            UnixSignal.WaitAny(new UnixSignal[] { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT) });

            OverseerLog.Write("Overseer service stopping");
            monitor.Stop();
            if (app.db is DAL_SQLite)
            {
                ((DAL_SQLite)app.db).CloseDatabase();
            }
            app.License.Dispose();
            OverseerLog.Write("Overseer service stopped");
        }
    }
}
