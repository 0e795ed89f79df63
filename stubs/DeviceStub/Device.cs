// Stand-in for the cellular module / CPE on its serial AT port (the real device cannot be had here).
// It runs on stdin/stdout, which socat joins to a pseudo-terminal linked as COMn in the program's folder:
//   socat PTY,link=<dir>/COM3,raw,echo=0 EXEC:"mono DeviceStub.exe COM3 <state file>"
// It reads AT commands ended by \r and answers from its key/value state (stubs/README.md):
//   AT+KEY?  -> +KEY: <value>, OK     AT+KEY=<value> -> stored, OK     AT+KEY -> OK     unknown -> ERROR
// The version keys (CPVER, APVER, CPVERIN, APVERIN) are read-only: a write answers ERROR.
// Keys are those of the seed files device/*.json (copied from stubs/device/); the state file keeps what is written.
// While it runs, its port is registered as a plugged USB module (UsbPort.cs).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;
using Newtonsoft.Json;

namespace DeviceStub
{
    /// <summary>
    /// 一个部分的专用指令: 处理了 cmd 时返回 true, reply 为应答行 (最后一行为 OK 或 ERROR)
    /// 各部分在 Device.&lt;Part&gt;.cs 中以 static readonly bool x = Register(...) 注册
    /// </summary>
    public delegate bool Handler(Device device, string cmd, List<string> reply);

    public partial class Device
    {
        private static List<Handler> handlers;
        /// <summary>
        /// 固件版本: 模块不能用 AT 指令改写, 只能读 (换版本的测试在替身启动前写进状态文件)
        /// </summary>
        private static readonly string[] ReadOnlyKeys = { "CPVER", "APVER", "CPVERIN", "APVERIN" };
        private readonly string stateFile;
        /// <summary>
        /// 设备状态: 键 (大写) -> 值
        /// </summary>
        public Dictionary<string, string> State;

        public static bool Register(Handler handler)
        {
            if (handlers == null)
                handlers = new List<Handler>();
            handlers.Add(handler);
            return true;
        }

        /// <summary>
        /// 状态: 已有的状态文件, 加上种子文件中状态里还没有的键
        /// </summary>
        public Device(string seedDir, string stateFile)
        {
            this.stateFile = stateFile;
            State = File.Exists(stateFile)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(stateFile))
                : new Dictionary<string, string>();
            foreach (string seed in Directory.GetFiles(seedDir, "*.json"))
            {
                foreach (KeyValuePair<string, string> item in JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(seed)))
                {
                    if (!State.ContainsKey(item.Key))
                        State[item.Key] = item.Value;
                }
            }
            Save();
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(stateFile)));
            File.WriteAllText(stateFile + ".tmp", JsonConvert.SerializeObject(State, Formatting.Indented));
            File.Copy(stateFile + ".tmp", stateFile, true);
            File.Delete(stateFile + ".tmp");
        }

        /// <summary>
        /// 执行一条指令, 返回应答行
        /// </summary>
        public List<string> Execute(string cmd)
        {
            List<string> reply = new List<string>();
            if (handlers != null)
            {
                foreach (Handler handler in handlers)
                {
                    if (handler(this, cmd, reply))
                        return reply;
                }
            }
            if (cmd.Equals("AT", StringComparison.OrdinalIgnoreCase))
            {
                reply.Add("OK");
                return reply;
            }
            if (!cmd.StartsWith("AT+", StringComparison.OrdinalIgnoreCase))
            {
                reply.Add("ERROR");
                return reply;
            }
            string body = cmd.Substring(3);
            int eq = body.IndexOf('=');
            string key = (eq >= 0 ? body.Substring(0, eq) : body.TrimEnd('?')).ToUpperInvariant();
            if (!State.ContainsKey(key) || (eq >= 0 && Array.IndexOf(ReadOnlyKeys, key) >= 0))
            {
                reply.Add("ERROR");
            }
            else if (eq >= 0)
            {
                State[key] = body.Substring(eq + 1);
                Save();
                reply.Add("OK");
            }
            else if (body.EndsWith("?"))
            {
                reply.Add("+" + key + ": " + State[key]);
                reply.Add("OK");
            }
            else
            {
                reply.Add("OK");
            }
            return reply;
        }

        /// <summary>
        /// 读 \r 结尾的指令, 写应答 (\r\n 行), 直到输入结束
        /// </summary>
        public void Run(Stream input, Stream output)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b == '\n')
                    continue;
                if (b != '\r')
                {
                    line.Append((char)b);
                    continue;
                }
                string cmd = line.ToString().Trim();
                line.Clear();
                if (cmd.Length == 0)
                    continue;
                // This stub never echoes the command, while a V.250 modem echoes it by default
                // (ATE1) before the result lines.
                List<string> reply = Execute(cmd);
                Console.Error.WriteLine("DeviceStub: " + cmd + " -> " + string.Join(" | ", reply));
                StringBuilder answer = new StringBuilder();
                foreach (string r in reply)
                    answer.Append("\r\n").Append(r).Append("\r\n");
                byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString());
                output.Write(bytes, 0, bytes.Length);
                output.Flush();
            }
        }

        /// <summary>
        /// DeviceStub.exe [COMn] [状态文件] [PVID (默认取设置 PVID)]
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length > 0 && args[0].StartsWith("--"))
                return RunMode(args);   // 功能测试工位的其他设备 (Device.FuncTestDevices.cs)
            string portName = args.Length > 0 ? args[0] : "COM3";
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            string stateFile = args.Length > 1 ? args[1] : Path.Combine(exeDir, "state", "device.json");
            Device device = new Device(Path.Combine(exeDir, "device"), stateFile);

            UsbPort usb = new UsbPort(args.Length > 2 && args[2].Length > 0 ? args[2] : ConfigurationManager.AppSettings["PVID"], portName, Path.GetFullPath(portName));
            usb.Plug();
            // socat 停止时把 SIGTERM 转给本程序: 拔出
            Thread signals = new Thread(() =>
            {
                UnixSignal[] watch = { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGHUP) };
                UnixSignal.WaitAny(watch);
                usb.Unplug();
                Syscall._exit(0);   // 主线程阻塞在 stdin 上, Environment.Exit 可能不返回
            });
            signals.IsBackground = true;
            signals.Start();

            device.Run(Console.OpenStandardInput(), Console.OpenStandardOutput());
            usb.Unplug();
            return 0;
        }
    }
}
