// Device stand-in, FuncTestTools part: the devices around the test station that cannot be had here, as extra
// modes of the device stand-in (DeviceStub.exe --<mode> ...), all sharing the module's state file:
//   --relay <state>          relay board on AutoTestKeyPort (socat pty, like the module): Modbus RTU, slave 1, function 05
//                            "write single coil" (8-byte frames, CRC-16/Modbus checked, answer = echo). Coil 0x0010 is the
//                            fixture cylinder, coil 0x0001 the key presser: ON then OFF presses the module's key.
//   --ammeter <state>        ammeter on TDMPort (socat pty): SCPI "READ?" -> the module's charge current in ampere
//                            ("+8.500000E-01"): CHARGECURRENT (mA) while CHARGER is 1, else 0.
//   --uart <state>           the module's UART1/UART2 wired to the PC (socat pty): the module's AT interpreter, no USB plug.
//   --ssh <state>            forced command of the stand-in sshd: runs $SSH_ORIGINAL_COMMAND (AT commands, one a line),
//                            or the AT loop on stdin/stdout when there is none.
//   --web <port> <state>     the CPE web UI on http://127.0.0.1:<port>/ (JSON): POST /login {"username","password"}
//                            (password = first 16 hex digits, upper case, of MD5(WEBKEY + IMEI + user)) -> cookie;
//                            GET /ssh -> {"ssh":"0|1"}; POST /ssh {"enable":"0|1"} switches the SSH service (state SSH).
//   --camera <port> <state>  the camera over the module's LEDs: GET /snapshot -> a BMP picture of the LED row LEDS
//                            (names), each lit as the state LED says ("<names;...>:1|0", no names = all).
// Key presses: the module's key is pressed when the file "keypress" appears beside the state file (the relay board's
// key presser makes it; by hand: touch stubs/run/keypress). KEY counts the presses, and in key-test mode (KEYTEST=1)
// the module writes "KEY:1" and "KEY:0" (press, release) on its AT port.
// Every process reloads the state file when another one has changed it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DeviceStub
{
    public partial class Device
    {
        private static readonly bool funcTestDevices = Register(Sync);
        /// <summary>
        /// 本进程是模块的 AT 口 (监视按键)
        /// </summary>
        private static bool watchKey = true;
        private static Thread keyThread;
        private DateTime loaded;

        /// <summary>
        /// 每条指令前: 状态文件被别的进程改过则重读; 模块口启动按键监视
        /// </summary>
        private static bool Sync(Device device, string cmd, List<string> reply)
        {
            device.Reload();
            if (watchKey && keyThread == null)
            {
                keyThread = new Thread(() => device.WatchKey()) { IsBackground = true };
                keyThread.Start();
            }
            return false;
        }

        private Device(string stateFile)
        {
            this.stateFile = stateFile;
            State = new Dictionary<string, string>();
            Reload();
        }

        public void Reload()
        {
            try
            {
                DateTime t = File.GetLastWriteTimeUtc(stateFile);
                if (t == loaded)
                    return;
                State = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(stateFile));
                loaded = t;
            }
            catch (Exception)
            {
                // 另一进程正在写: 用现有状态
            }
        }

        private string Value(string key)
        {
            string v;
            return State.TryGetValue(key, out v) ? v : "";
        }

        #region 按键
        private void WatchKey()
        {
            string trigger = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(stateFile)), "keypress");
            Stream output = Console.OpenStandardOutput();
            while (true)
            {
                Thread.Sleep(100);
                if (!File.Exists(trigger))
                    continue;
                File.Delete(trigger);
                Reload();
                int count;
                int.TryParse(Value("KEY"), out count);
                State["KEY"] = (count + 1).ToString();
                Save();
                Console.Error.WriteLine("DeviceStub: key pressed, KEY=" + State["KEY"]);
                if (Value("KEYTEST") == "1")
                {
                    byte[] bytes = Encoding.ASCII.GetBytes("\r\nKEY:1\r\n\r\nKEY:0\r\n");
                    output.Write(bytes, 0, bytes.Length);
                    output.Flush();
                }
            }
        }
        #endregion

        /// <summary>
        /// DeviceStub.exe --relay|--ammeter|--uart|--ssh &lt;state&gt; ; --web|--camera &lt;port&gt; &lt;state&gt;
        /// </summary>
        public static int RunMode(string[] args)
        {
            watchKey = false;
            string mode = args[0];
            bool http = mode == "--web" || mode == "--camera";
            string stateFile = Path.GetFullPath(args[http ? 2 : 1]);
            // 模块已写好状态文件时只读它 (几个进程同时写会相撞), 否则由种子建立
            Device device = File.Exists(stateFile) ? new Device(stateFile) : new Device(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device"), stateFile);
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            switch (mode)
            {
                case "--relay":
                    device.Relay(input, output);
                    break;
                case "--ammeter":
                    device.Ammeter(input, output);
                    break;
                case "--uart":
                    device.Run(input, output);
                    break;
                case "--scanner":
                    device.Scanner(output, stateFile);   // Device.Scanner.cs
                    break;
                case "--ssh":
                    string command = Environment.GetEnvironmentVariable("SSH_ORIGINAL_COMMAND");
                    if (string.IsNullOrEmpty(command))
                    {
                        device.Run(input, output);
                        break;
                    }
                    foreach (string line in command.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        List<string> reply = device.Execute(line.Trim());
                        Console.Error.WriteLine("DeviceStub ssh: " + line.Trim() + " -> " + string.Join(" | ", reply));
                        Console.Out.Write(string.Join("\n", reply) + "\n");
                    }
                    break;
                case "--web":
                case "--camera":
                    device.Serve(int.Parse(args[1]), mode == "--web");
                    break;
                default:
                    Console.Error.WriteLine("DeviceStub: unknown mode " + mode);
                    return 2;
            }
            return 0;
        }

        #region 继电器板
        /// <summary>
        /// CRC-16/Modbus (多项式 0xA001, 初值 0xFFFF), 低字节在前
        /// </summary>
        public static ushort Crc16(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        private void Relay(Stream input, Stream output)
        {
            Dictionary<int, bool> coils = new Dictionary<int, bool>();
            List<byte> buffer = new List<byte>();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                buffer.Add((byte)b);
                if (buffer.Count < 8)
                    continue;
                byte[] frame = buffer.GetRange(0, 8).ToArray();
                ushort crc = Crc16(frame, 6);
                // This stub drops a coil value other than 0xFF00 or 0x0000 without answering,
                // while a Modbus slave answers it with exception code 03.
                if (frame[0] != 1 || frame[1] != 5 || frame[6] != (crc & 0xFF) || frame[7] != (crc >> 8)
                    || !((frame[4] == 0xFF && frame[5] == 0) || (frame[4] == 0 && frame[5] == 0)))
                {
                    buffer.RemoveAt(0);     // 不同步或校验错: 丢一个字节, 不应答
                    continue;
                }
                buffer.RemoveRange(0, 8);
                int coil = frame[2] << 8 | frame[3];
                bool on = frame[4] == 0xFF;
                bool was;
                coils.TryGetValue(coil, out was);
                coils[coil] = on;
                Console.Error.WriteLine("RelayStub: coil 0x{0:X4} {1} ({2})", coil, on ? "ON" : "OFF", BitConverter.ToString(frame));
                if (coil == 0x0001 && was && !on)
                {
                    File.WriteAllText(Path.Combine(Path.GetDirectoryName(stateFile), "keypress"), "relay");
                    Console.Error.WriteLine("RelayStub: key pressed");
                }
                output.Write(frame, 0, frame.Length);
                output.Flush();
            }
        }
        #endregion

        #region 电流表
        private void Ammeter(Stream input, Stream output)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b != '\n' && b != '\r')
                {
                    line.Append((char)b);
                    continue;
                }
                string cmd = line.ToString().Trim().ToUpperInvariant();
                line.Clear();
                if (cmd.Length == 0)
                    continue;
                string answer;
                // This stub answers an unknown command with an error line, while a SCPI instrument
                // sends nothing and only queues the error for SYST:ERR?.
                if (cmd == "READ?" || cmd == "MEAS:CURR?")
                {
                    Reload();
                    double ma;
                    double.TryParse(Value("CHARGECURRENT"), NumberStyles.Float, CultureInfo.InvariantCulture, out ma);
                    double amp = Value("CHARGER") == "1" ? ma / 1000 : 0;
                    answer = amp.ToString("+0.000000E+00;-0.000000E+00", CultureInfo.InvariantCulture);
                }
                else if (cmd == "*IDN?")
                    answer = "DeviceStub,Ammeter,0,1.0";
                else
                    answer = "-113,\"Undefined header\"";
                Console.Error.WriteLine("AmmeterStub: " + cmd + " -> " + answer);
                byte[] bytes = Encoding.ASCII.GetBytes(answer + "\n");
                output.Write(bytes, 0, bytes.Length);
                output.Flush();
            }
        }
        #endregion

        #region 网页与相机
        private void Serve(int port, bool web)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.Error.WriteLine((web ? "WebStub" : "CameraStub") + ": listening on 127.0.0.1:" + port);
            HashSet<string> sessions = new HashSet<string>();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                string body;
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                Reload();
                int status = 200;
                byte[] answer;
                string type = "application/json";
                string path = request.Url.AbsolutePath.ToLowerInvariant();
                if (!web)
                {
                    if (path == "/snapshot")
                    {
                        answer = Snapshot();
                        type = "image/bmp";
                    }
                    else
                    {
                        status = 404;
                        answer = Encoding.UTF8.GetBytes("{\"result\":\"not found\"}");
                    }
                }
                else
                {
                    JObject json = body.Trim().StartsWith("{") ? JObject.Parse(body) : new JObject();
                    Cookie cookie = request.Cookies["session"];
                    bool logged = cookie != null && sessions.Contains(cookie.Value);
                    JObject result = new JObject();
                    if (path == "/login" && request.HttpMethod == "POST")
                    {
                        string user = (string)json["username"] ?? "";
                        if (user == Value("WEBUSER") && (string)json["password"] == WebPassword(user))
                        {
                            string id = Guid.NewGuid().ToString("N");
                            sessions.Add(id);
                            context.Response.Headers.Add("Set-Cookie", "session=" + id + "; Path=/");
                            result["result"] = "ok";
                        }
                        else
                        {
                            status = 401;
                            result["result"] = "wrong user or password";
                        }
                    }
                    else if (!logged)
                    {
                        status = 401;
                        result["result"] = "login first";
                    }
                    else if (path == "/ssh" && request.HttpMethod == "POST" && ((string)json["enable"] == "1" || (string)json["enable"] == "0"))
                    {
                        State["SSH"] = (string)json["enable"];
                        Save();
                        result["result"] = "ok";
                        result["ssh"] = State["SSH"];
                    }
                    else if (path == "/ssh")
                    {
                        result["result"] = "ok";
                        result["ssh"] = Value("SSH");
                    }
                    else
                    {
                        status = 404;
                        result["result"] = "not found";
                    }
                    answer = Encoding.UTF8.GetBytes(result.ToString(Formatting.None));
                }
                Console.Error.WriteLine((web ? "WebStub: " : "CameraStub: ") + request.HttpMethod + " " + path + " " + body + " -> " + status);
                context.Response.StatusCode = status;
                context.Response.ContentType = type;
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// 网页密码: MD5(WEBKEY + IMEI + 用户名) 的前 16 位十六进制 (大写)
        /// </summary>
        private string WebPassword(string user)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(Value("WEBKEY") + Value("IMEI") + user)))
                    sb.Append(b.ToString("X2"));
                return sb.ToString().Substring(0, 16);
            }
        }

        /// <summary>
        /// 相机拍到的灯: 暗底上一排灯 (LEDS), 亮的灯为亮斑 (名为 POWER 的灯为绿色, 其余白色)
        /// </summary>
        private byte[] Snapshot()
        {
            string[] leds = Value("LEDS").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string led = Value("LED");
            int colon = led.LastIndexOf(':');
            bool on = colon >= 0 && led.Substring(colon + 1) == "1";
            List<string> names = new List<string>((colon >= 0 ? led.Substring(0, colon) : led).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries));
            using (Bitmap bmp = new Bitmap(Math.Max(1, leds.Length) * 40, 40, PixelFormat.Format24bppRgb))
            using (Graphics g = Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.FromArgb(20, 20, 20));
                for (int i = 0; i < leds.Length; i++)
                {
                    bool lit = on && (names.Count == 0 || names.Contains(leds[i]));
                    Color color = !lit ? Color.FromArgb(40, 40, 40) : leds[i] == "POWER" ? Color.FromArgb(30, 230, 30) : Color.FromArgb(240, 240, 240);
                    using (Brush brush = new SolidBrush(color))
                        g.FillEllipse(brush, i * 40 + 10, 10, 20, 20);
                }
                bmp.Save(ms, ImageFormat.Bmp);
                return ms.ToArray();
            }
        }
        #endregion
    }
}
