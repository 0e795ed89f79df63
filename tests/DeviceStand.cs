using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using Notion.ProductionTools;
using Notion.ProductionTools.Service;

namespace Tests
{
    /// <summary>
    /// Starts the device stand-in the way stubs/start does: socat links a pseudo-terminal as COM3 (or port) in the fresh
    /// folder stubs/run/devstand (made the current directory, as the program's output folder is) and runs
    /// DeviceStub.exe on it with a fresh state from the seeds (the keys of state first: the read-only versions are given
    /// so). Global.serialsConfig.portName is set to it.
    /// Dispose stops it (SIGTERM, the stand-in unplugs its port) and deletes the folder.
    /// The folder is the same on every run, so the stand-in's registry instance is one per worktree.
    /// The test process needs LD_PRELOAD=stubs/run/libptyioctl.so (tests/run sources stubs/env.sh).
    /// </summary>
    public sealed class DeviceStand : IDisposable
    {
        /// <summary>
        /// Four folders up from the test assembly's folder is the worktree root; Dir, the config
        /// files and the stubs are all found from it.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(DeviceStand).Assembly.Location), "..", "..", "..", ".."));
        public static readonly string Dir = Path.Combine(Root, "stubs", "run", "devstand");
        private readonly string oldDir = Environment.CurrentDirectory;
        private readonly Process socat;

        public DeviceStand(string pvid = "", string port = "COM3", Dictionary<string, string> state = null)
        {
            if (Directory.Exists(Dir))
                Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            if (state != null)
                File.WriteAllText(Path.Combine(Dir, "state.json"), JsonConvert.SerializeObject(state));
            string exe = Path.Combine(Root, "stubs", "DeviceStub", "bin", "Release", "net48", "DeviceStub.exe");
            // The EXEC address is double-quoted so socat passes mono, the exe and its arguments as
            // one command; the pvid argument is added only when it is not empty.
            ProcessStartInfo info = new ProcessStartInfo("socat",
                "PTY,link=" + Dir + "/" + port + ",raw,echo=0 \"EXEC:mono " + exe + " " + port + " " + Dir + "/state.json" + (pvid.Length > 0 ? " " + pvid : "") + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = Dir,
                RedirectStandardError = true,
            };
            socat = Process.Start(info);
            // stderr is redirected and read but discarded, so socat cannot block on a full pipe.
            socat.ErrorDataReceived += (s, e) => { };
            socat.BeginErrorReadLine();
            // The port link is a relative name from here on: File.Exists(port) below looks in Dir.
            Environment.CurrentDirectory = Dir;
            Global.serialsConfig.portName = port;
            string response = "", msg = "";
            // The link must exist before an AT is tried; each AT waits up to 1000 ms, and the loop
            // gives up after WaitUntil's 15 s.
            if (!WaitUntil(() => File.Exists(port) && new PlatService(Global.platformType).SendAT("AT", ref response, ref msg, 1000)))
            {
                // A constructor that throws leaves no object for using to dispose, so socat is
                // stopped and the folder removed here.
                Dispose();
                throw new Exception("device stand-in did not answer: " + msg);
            }
        }

        /// <summary>
        /// A number of this worktree only: stand-ins of other worktrees on this machine (all on COM3, with the
        /// default VID/PID) must not be taken for this test's port, as a COM name is unique on a real machine
        /// </summary>
        public static int WorktreeNumber()
        {
            // FNV-1a, 32 bits: offset basis 2166136261, prime 16777619, with uint multiplication
            // wrapping.
            uint hash = 2166136261;
            foreach (char c in Root)
                hash = (hash ^ c) * 16777619;
            // Only the low 16 bits are kept, so the number is 0..65535.
            return (int)(hash & 0xFFFF);
        }

        /// <summary>
        /// Polls every 100 ms until done returns true or ms run out; false means timed out.
        /// </summary>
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
                // kill with no signal sends SIGTERM.
                Process.Start("kill", socat.Id.ToString()).WaitForExit();
                // socat unlinks the port when it ends: wait for it, or it may take the next stand-in's link away
                socat.WaitForExit(30000);
            }
            // The directory is restored before the folder is deleted, so the process is never left
            // in a removed folder.
            Environment.CurrentDirectory = oldDir;
            Global.serialsConfig.portName = string.Empty;
            Directory.Delete(Dir, true);
        }
    }
}
