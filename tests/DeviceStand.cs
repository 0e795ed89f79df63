using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Notion.ProductionTools;
using Notion.ProductionTools.Service;

namespace Tests
{
    /// <summary>
    /// Starts the device stand-in the way stubs/start does: socat links a pseudo-terminal as COM3 in a fresh
    /// folder (made the current directory, as the program's output folder is) and runs DeviceStub.exe on it
    /// with a fresh state from the seeds. Global.serialsConfig.portName is set to COM3. Dispose stops it
    /// (SIGTERM, the stand-in unplugs its port) and deletes the folder.
    /// The test process needs LD_PRELOAD=stubs/run/libptyioctl.so (tests/run sources stubs/env.sh).
    /// </summary>
    public sealed class DeviceStand : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(DeviceStand).Assembly.Location), "..", "..", "..", ".."));
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "devstand-" + Guid.NewGuid().ToString("N"));
        private readonly string oldDir = Environment.CurrentDirectory;
        private readonly Process socat;

        public DeviceStand(string pvid = "")
        {
            Directory.CreateDirectory(Dir);
            string exe = Path.Combine(Root, "stubs", "DeviceStub", "bin", "Release", "net48", "DeviceStub.exe");
            ProcessStartInfo info = new ProcessStartInfo("socat",
                "PTY,link=" + Dir + "/COM3,raw,echo=0 \"EXEC:mono " + exe + " COM3 " + Dir + "/state.json " + pvid + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = Dir,
                RedirectStandardError = true,
            };
            socat = Process.Start(info);
            socat.ErrorDataReceived += (s, e) => { };
            socat.BeginErrorReadLine();
            Environment.CurrentDirectory = Dir;
            Global.serialsConfig.portName = "COM3";
            string response = "", msg = "";
            if (!WaitUntil(() => File.Exists("COM3") && new PlatService(Global.platformType).SendAT("AT", ref response, ref msg, 1000)))
                throw new Exception("device stand-in did not answer: " + msg);
        }

        public static bool WaitUntil(Func<bool> done, int ms = 15000)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(100))
            {
                if (done())
                    return true;
            }
            return false;
        }

        public void Dispose()
        {
            if (!socat.HasExited)
            {
                Process.Start("kill", socat.Id.ToString()).WaitForExit();
                socat.WaitForExit(5000);
            }
            Environment.CurrentDirectory = oldDir;
            Global.serialsConfig.portName = string.Empty;
            Directory.Delete(Dir, true);
        }
    }
}
