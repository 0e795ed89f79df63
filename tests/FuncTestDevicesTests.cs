/*
 * Runs FrmMain's test jobs end to end. WithForm starts a DeviceStand on the module port, copies
 * the standard SystemConfig.xml into its folder and applies the name/value pairs a test passes. It
 * then opens the main form, waits for the connect thread to light the serial indicator, and hands
 * the form to the test body. Jobs are private form methods called by reflection, and their results
 * are read back from form fields and controls. Extra runs the other station devices as processes
 * whose stderr is collected and polled until they are ready, and Device reads or writes module
 * state over AT between jobs. Pvid and Port are statics shared by every test, so the USB test sets
 * them and restores them in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FuncTestTools;
using Notion.ProductionTools;
using Notion.ProductionTools.AllEnum;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Service;
using Notion.ProductionTools.upgrade;
using Xunit;
using static Tests.FormProbe;

namespace Tests
{
    /// <summary>
    /// FuncTestTools, the jobs that need more than the module's AT port: each through the form's own code against
    /// the device stand-in and the stand-ins of the other station devices (DeviceStub --relay/--ammeter/--uart/--web/
    /// --camera, stubs/sshd, the native user32/wininet/ImageProcess stand-ins), settings from 003's SystemConfig.xml
    /// with the changes a test names.
    /// </summary>
    public class FuncTestDevicesTests
    {
        /// <summary>
        /// This is the base settings file. Each WithForm copies it into DeviceStand.Dir, so a
        /// test's changes go to the copy.
        /// </summary>
        private static readonly string ConfigFile = Path.Combine(DeviceStand.Root, "FuncTestTools", "config", "Standard", "SystemConfig.xml");
        private static readonly string Stub = Path.Combine(DeviceStand.Root, "stubs", "DeviceStub", "bin", "Release", "net48", "DeviceStub.exe");
        /// <summary>
        /// Gives each worktree its own three TCP ports: BasePort for the web UI, +1 for the camera
        /// and +2 for sshd. For example, WorktreeNumber 12345 gives 30000 + 2345×3 = 37035, and the
        /// largest value is 59997 + 2 = 59999.
        /// </summary>
        private static readonly int BasePort = 30000 + DeviceStand.WorktreeNumber() % 10000 * 3;
        /// <summary>
        /// This is the state.json that DeviceStand gives the module stub, so every other device
        /// process shares the module's state; the relay's key press, for example, shows up in
        /// Device("KEY").
        /// </summary>
        private static string State { get { return Path.Combine(DeviceStand.Dir, "state.json"); } }

        /// <summary>
        /// 另一台工位设备的替身: pty (link) 上的 DeviceStub --mode, 或直接运行的 (网页/相机/sshd); Log 为其 stderr
        /// </summary>
        private sealed class Extra : IDisposable
        {
            private readonly Process process;
            private readonly StringBuilder log = new StringBuilder();

            public Extra(string file, string args, Func<string, bool> ready)
            {
                process = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = DeviceStand.Dir });
                // The handler runs on a pool thread while the test reads Log, so both sides lock
                // on log.
                process.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
                process.BeginErrorReadLine();
                // Blocks until ready accepts the stderr collected so far, for up to WaitUntil's 15
                // s; otherwise the test fails with the command line and its log.
                Assert.True(DeviceStand.WaitUntil(() => ready(Log)), file + " " + args + ": " + Log);
            }

            /// <summary>
            /// Links a pseudo-terminal named port in Dir to DeviceStub in the given mode. Ready
            /// means the link file exists, so the form can open that port by its COM name.
            /// </summary>
            public static Extra Pty(string port, string mode)
            {
                return new Extra("socat", "PTY,link=" + DeviceStand.Dir + "/" + port + ",raw,echo=0 \"EXEC:mono " + Stub + " --" + mode + " " + State + "\"",
                    l => File.Exists(Path.Combine(DeviceStand.Dir, port)));
            }

            /// <summary>
            /// Runs DeviceStub directly as a local server on the given TCP port; ready means a
            /// "listening" line has appeared on its stderr.
            /// </summary>
            public static Extra Http(string mode, int port)
            {
                return new Extra("mono", Stub + " --" + mode + " " + port + " " + State, l => l.Contains("listening"));
            }

            public string Log { get { lock (log) return log.ToString(); } }

            /// <summary>
            /// The kill command sends SIGTERM by default, and the wait is capped at 5 s. No folder
            /// is removed here, because the processes run inside DeviceStand.Dir and the stand
            /// deletes that folder itself.
            /// </summary>
            public void Dispose()
            {
                if (!process.HasExited)
                {
                    Process.Start("kill", process.Id.ToString()).WaitForExit();
                    process.WaitForExit(5000);
                }
            }
        }

        /// <summary>
        /// 模块的 VID/PID 与口; 拔插测试用本工作树独有的 (其他工作树的替身也在 COM3, 会使 COM3 仍"在")
        /// </summary>
        private static string Pvid = "";
        /// <summary>
        /// Only UsbTest changes Pvid and Port; WithForm reads them when it creates the DeviceStand.
        /// </summary>
        private static string Port = "COM3";

        /// <summary>
        /// settings is a flat list of name/value pairs written after COMWaitTime 0, so a test can
        /// override that value too. An odd count throws at settings[i + 1].
        /// </summary>
        private static void WithForm(Action<FrmMain> body, params string[] settings)
        {
            using (DeviceStand device = new DeviceStand(Pvid, Port))
            {
                File.Copy(ConfigFile, Path.Combine(DeviceStand.Dir, "SystemConfig.xml"));
                SystemConfig.ProgramName = DeviceStand.Dir;
                SystemConfig.WriteConfigData("COMWaitTime", "0", true);
                for (int i = 0; i < settings.Length; i += 2)
                    SystemConfig.WriteConfigData(settings[i], settings[i + 1], true);
                Global.supportProgram = SupportProgram.Standard;
                Global.workPath = DeviceStand.Dir + "/";
                Global.languageType = LanguageType.Chinese;
                // Runs after all settings are written; tests that pass a platformType setting
                // depend on this order.
                InitialPlatform.InitPlatform();
                using (FrmMain form = new FrmMain("1.0.0.0"))
                {
                    form.SuspendLayout();   // as FuncTestTests: the connect thread changes indicator images (Mono lays out then)
                    form.Show();
                    // 等连接线程 (ShowComMode) 做完: 它最后点亮串口灯并记一条消息; 窗体关了它再 Invoke 会使测试进程崩溃
                    PictureBox com = Get<PictureBox>(form, "pictureBox_com");
                    // greenLed is fetched by reflection from the form assembly's Resource type.
                    // The == check that follows works only if the form assigns that same object.
                    object green = typeof(FrmMain).Assembly.GetType("FuncTestTools.Resource").GetField("greenLed").GetValue(null);
                    // DoEvents inside the poll lets the connect thread's Invoke calls run on this
                    // thread; without it the image would never change.
                    Assert.True(DeviceStand.WaitUntil(() => { Application.DoEvents(); return com.Image == green; }), Messages(form));
                    // One more second of pumping gives the connect thread time to log its last
                    // message after the light turns green.
                    Pump(1000);
                    Global.ControlPass = true;
                    body(form);
                    // Pending Invoke work is handled before the form is disposed.
                    Pump(300);
                }
            }
        }

        /// <summary>
        /// Joins the second column of every message row, one per line, so a test can check the last
        /// message with EndsWith on the text plus NewLine.
        /// </summary>
        private static string Messages(FrmMain form)
        {
            StringBuilder sb = new StringBuilder();
            foreach (ListViewItem item in Get<ListView>(form, "lvwMsg").Items)
                sb.AppendLine(item.SubItems[1].Text);
            return sb.ToString();
        }

        private static void Pump(int ms)
        {
            // Keeps the UI thread handling messages for ms milliseconds; Thread.Sleep would hold
            // up the Invoke calls from the form's threads.
            for (Stopwatch w = Stopwatch.StartNew(); w.ElapsedMilliseconds < ms; Thread.Sleep(20))
                Application.DoEvents();
        }


        /// <summary>
        /// Each job used here takes one string, passed empty, and its result is cast to bool.
        /// </summary>
        private static bool Job(FrmMain form, string name)
        {
            return (bool)Call(form, name, "");
        }

        private static string Text(FrmMain form, string box)
        {
            return Get<Control>(form, box).Text;
        }

        /// <summary>
        /// With value null it queries key and returns the value; otherwise it sets key and returns
        /// an empty string. A failed AT call fails the test with msg.
        /// </summary>
        private static string Device(string key, string value = null)
        {
            string v = "", msg = "";
            PlatService service = new PlatService(Global.platformType);
            Assert.True(value == null ? service.QueryAT(key, ref v, ref msg) : service.SetAT(key, value, ref msg), msg);
            return v;
        }

        /// <summary>
        /// 在 ms 毫秒后 (窗体的消息循环中) 执行 action
        /// </summary>
        private static void After(int ms, Action action)
        {
            // A Forms timer ticks only while the UI thread pumps messages, so action runs inside
            // the job's own wait loop. Stopping the timer first makes action run once.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = ms };
            timer.Tick += (s, e) => { timer.Stop(); action(); };
            timer.Start();
        }

        private static void PressKeyAfter(int ms)
        {
            // The file is written from another thread because the job blocks the test thread.
            // KeyTest passes only when this file appears during its countdown.
            new Thread(() => { Thread.Sleep(ms); File.WriteAllText(Path.Combine(DeviceStand.Dir, "keypress"), "test"); }).Start();
        }

        [Fact]
        public void LedOn_TakesTheOperatorsVerdict()
        {
            WithForm(form =>
            {
                // The click lands 1.5 s into LedOn's 8 s LedtestTime. With ledtesthelptips NO, the
                // verdict comes from the form's own buttons or hotkeys.
                After(1500, () => Get<Button>(form, "btnLedPass").PerformClick());
                Assert.True(Job(form, "LedOn"));
                Assert.Equal("PASS", Text(form, "txtLed"));
                // Reads the module's LED value back over AT after the job.
                Assert.Equal(":1", Device("LED"));
                After(1500, () => Call(form, "FrmMain_KeyDown", form, new KeyEventArgs(Keys.D4)));   // 热键 4: 灯失败
                Assert.False(Job(form, "LedOn"));
                Assert.Equal("FAIL", Text(form, "txtLed"));
                // LedOff takes its verdict from the same hotkey, so pressing 4 fails it too.
                After(1500, () => Call(form, "FrmMain_KeyDown", form, new KeyEventArgs(Keys.D4)));   // 灯灭: 判失败
                Assert.False(Job(form, "LedOff"));
                Assert.Equal("FAIL", Text(form, "txtLed"));
            }, "ledtesthelptips", "NO", "LedtestTime", "8");
        }

        /// <summary>
        /// 窗体的窗口可用否: Mono 的模态循环禁用的是其他窗体的窗口, 不是其 Enabled 属性
        /// </summary>
        private static bool WindowEnabled(Form form)
        {
            // XplatUI is Mono's internal window layer. Its IsEnabled method is non-public and
            // static and takes the native window handle.
            return (bool)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("IsEnabled", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { form.Handle });
        }

        [Fact]
        public void LedOn_TipsBoxTakesTheVerdict_ToolWindowStaysUsable()
        {
            WithForm(form =>
            {
                bool usable = false;
                // At 3 s the tips box is open. The tool window's state is sampled then, and the
                // Yes click is queued with BeginInvoke so it runs on the box's own thread.
                After(3000, () =>
                {
                    // Single throws unless exactly one open form has the title "tips".
                    Form box = Application.OpenForms.Cast<Form>().Single(f => f.Text == "tips");
                    usable = WindowEnabled(form);
                    box.BeginInvoke(new Action(() => box.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.Yes).PerformClick()));
                });
                Assert.True(Job(form, "LedOn"));
                Assert.Equal("PASS", Text(form, "txtLed"));
                Assert.True(usable, "the box disabled the tool's window");
                Assert.True(WindowEnabled(form));
                // no answer: FAIL at the end of the count-down, the box goes with its thread
                Assert.False(Job(form, "LedOn"));
                Assert.EndsWith(Global.language.msgLan.LedOnFail + Environment.NewLine, Messages(form));
                Assert.True(WindowEnabled(form));
            }, "ledtesthelptips", "YES", "LedtestTime", "5");
        }

        [Fact]
        public void CameraLedTest_JudgesThePicture()
        {
            // BasePort + 1 keeps the camera apart from the web UI on BasePort and sshd on BasePort
            // + 2.
            int port = BasePort + 1;
            WithForm(form =>
            {
                using (Extra camera = Extra.Http("camera", port))
                {
                    // Learns LED positions from the camera snapshot and writes one line per LED to
                    // SampleImageProject.txt.
                    Call(form, "SampleImageProcess_Click", null, EventArgs.Empty);   // 全亮样本: 学到 5 个灯
                    Assert.Equal(5, File.ReadAllLines(Path.Combine(DeviceStand.Dir, "SampleImageProject.txt")).Length);
                    Assert.True((bool)Call(form, "LedOnekeyTestCamera", "", 20, false));
                    Assert.True((bool)Call(form, "LedOnekeyTestCameraAI", "", false, false));   // PowerGreen: 2,1,1,1,1
                    Global.funcTestCfg.LedContents = "POWER";   // 只点亮电源灯: 其余 4 个灯不亮
                    Assert.False((bool)Call(form, "LedOnekeyTestCamera", "", 20, false));
                    Assert.Equal("FAIL", Text(form, "txtLed"));
                }
            }, "CameraAddress", "http://127.0.0.1:" + port + "/snapshot", "PowerGreen", "YES", "LedContents", "");
        }

        [Fact]
        public void KeyTest_PassesWhenTheKeyIsPressed()
        {
            WithForm(form =>
            {
                PressKeyAfter(1500);
                Assert.True(Job(form, "KeyTest"));
                Assert.Equal("PASS", Text(form, "txtkeytest"));
                Assert.False(Job(form, "KeyTest"));   // 不按键: 倒计时结束仍为 FAIL
            }, "KeytestTime", "3");
        }

        [Fact]
        public void KeyTest_ReadsTheKeyEventsOnTheSerialLog()
        {
            WithForm(form =>
            {
                PressKeyAfter(1500);
                Assert.True(Job(form, "KeyTest"));
                // The press appears as KEY:1 in keySerialLog, the form's private record of serial
                // text read during the job.
                Assert.Contains("KEY:1", Get<StringBuilder>(form, "keySerialLog").ToString());
            }, "platformType", "RDA", "KeytestTime", "6", "QueryInterfaceOfKeytest", "NO");
        }

        [Fact]
        public void AutoTestKey_RelayBoardPressesTheKey()
        {
            WithForm(form =>
            {
                using (Extra relay = Extra.Pty("COM5", "relay"))
                {
                    // OpenFirstWay and CloseFirstWay bracket the job; afterwards the relay log
                    // must show coil 0x0010 switched on and then off.
                    form.OpenFirstWay();
                    Assert.True(Job(form, "AutoTestKey"));
                    form.CloseFirstWay();
                    // The OFF line can come after CloseFirstWay returns, so it is polled for up to
                    // 3 s.
                    Assert.True(DeviceStand.WaitUntil(() => relay.Log.Contains("coil 0x0010 OFF"), 3000));
                    Assert.Contains("coil 0x0010 ON", relay.Log);
                    Assert.Contains("coil 0x0001 ON", relay.Log);
                    Assert.Contains("key pressed", relay.Log);
                    // The relay's press reaches the module through the shared state file, which
                    // sets KEY to 1.
                    Assert.Equal("1", Device("KEY"));
                }
            }, "KeytestTime", "3", "AutoTestKeyPort", "COM5");
        }

        [Fact]
        public void RelayBoard_IgnoresAFrameWithABadChecksum()
        {
            // No form is used here: the relay is driven straight through AsyncHexSerialPort at
            // 9600 baud with a 500 ms timeout.
            using (DeviceStand device = new DeviceStand())
            using (Extra relay = Extra.Pty("COM5", "relay"))
            {
                AsyncHexSerialPort port = new AsyncHexSerialPort(new SerialsConfig { portName = "COM5", baudRate = 9600, timeout = 500 });
                string reply = "";
                // The relay echoes a valid frame back as spaced upper-case hex ending in CRLF.
                Assert.True(port.SyncSendDataHex(new byte[] { 1, 5, 0, 16, 255, 0, 141, 255 }, ref reply, "\r\n"));
                Assert.Equal("01 05 00 10 FF 00 8D FF\r\n", reply);
                // The same frame with only its last byte changed gets no reply, so the send fails
                // once the timeout passes.
                Assert.False(port.SyncSendDataHex(new byte[] { 1, 5, 0, 16, 255, 0, 141, 254 }, ref reply, "\r\n"));
            }
        }

        [Fact]
        public void ChargeCurrent_JudgedAgainstTheGate()
        {
            WithForm(form =>
            {
                using (Extra ammeter = Extra.Pty("COM6", "ammeter"))
                {
                    // Checked before any job runs: with ChargingCurrnet_Onekey YES, the status bar
                    // shows the TDMPort setting.
                    Assert.Equal("COM6", Get<ToolStripStatusLabel>(form, "lblTDMport").Text);   // 一键测电流时显示电流表口
                    // The ammeter reports the module's CHARGECURRENT; against ChargeCurrentGate
                    // 500, 850 passes and 420 fails.
                    Assert.True(Job(form, "ElectricityTest"));
                    Assert.Equal("850", Text(form, "txtCurrent"));
                    Assert.Equal("PASS", Text(form, "txtChargeCurrnetResult"));
                    Device("CHARGECURRENT", "420");
                    Assert.False(Job(form, "ElectricityTest"));
                    Assert.Equal("420", Text(form, "txtCurrent"));
                    Device("CHARGER", "0");   // 不充电: 电流 0
                    Assert.False(Job(form, "ElectricityTest"));
                    Assert.Equal("0", Text(form, "txtCurrent"));
                }
            }, "ChargingCurrnet_Onekey", "YES", "TDMPort", "COM6", "ChargeCurrentGate", "500", "SamplingFrequency", "2", "TestTime", "1");
        }

        [Fact]
        public void Uart_LoopBackPassesAndADeadUartFails()
        {
            WithForm(form =>
            {
                // VoicePrompt YES plays these sounds on a result, so they are copied into the
                // working folder.
                foreach (string wav in new[] { "pass.wav", "fail.wav" })
                    File.Copy(Path.Combine(DeviceStand.Root, "FuncTestTools", "Sounds", wav), Path.Combine(DeviceStand.Dir, wav));
                using (Extra uart1 = Extra.Pty("COM7", "uart"))
                using (Extra dead = new Extra("socat", "PTY,link=" + DeviceStand.Dir + "/COM8,raw,echo=0 EXEC:\"sleep 60\"", l => File.Exists(Path.Combine(DeviceStand.Dir, "COM8"))))
                {
                    // The click goes through FuncCall, which stores the result in the form's data
                    // dictionary under UART1.
                    Get<Button>(form, "btnUART1").PerformClick();   // FuncCall: 结果图与提示音 (VoicePrompt)
                    Assert.Equal("Pass", Get<System.Collections.Generic.Dictionary<string, string>>(form, "data")["UART1"]);
                    Assert.False(Job(form, "CheckUART2"));
                }
            }, "UART1", "COM7", "UART2", "COM8", "UART1_Onekey", "YES", "UART2_Onekey", "YES", "VoicePrompt", "YES");
        }

        [Fact]
        public void Sdio3_WorksOnThePlatformItIsEnabledOn()
        {
            WithForm(form =>
            {
                // With platformType QSPI3 and SDIO3 YES, the button comes up enabled.
                Assert.True(Get<Button>(form, "btnSDIO3").Enabled);
                Assert.True(Job(form, "SDIO3"));
            }, "platformType", "QSPI3", "SDIO3", "YES");
        }

        [Fact]
        public void WifiStrength_ComparedWithTheHold()
        {
            // Points the variable at the shared state file for this test only; it is cleared after
            // WithForm returns.
            Environment.SetEnvironmentVariable("DEVICE_STATE_FILE", State);
            WithForm(form =>
            {
                Device("WIFIRSSI", "-60");   // (−60+100)×2 = 80
                Assert.True(Job(form, "ReadWIFIStrenth"));
                Assert.Equal("80", Text(form, "txtWIFIStrenth"));
                Device("WIFIRSSI5G", "-85");   // 30 < 60
                Assert.False(Job(form, "Read5GWIFIStrenth"));
                Assert.Equal("30", Text(form, "txt5GWifiStrength"));
                Device("WIFI5G", "0");   // 5G 网络关闭: 扫描不到, 重试后读失败 (不是信号弱)
                Assert.False(Job(form, "Read5GWIFIStrenth"));
                Assert.EndsWith(Global.language.msgLan.ReadWifiStrengthFail + Environment.NewLine, Messages(form));
            }, "WIFIStrenthNewRule", "YES", "Check_SSID_Hold", "60", "Check_5GSSID_Hold", "60");
            Environment.SetEnvironmentVariable("DEVICE_STATE_FILE", null);
        }

        [Fact]
        public void CpeWebUi_OpensChecksAndClosesSsh()
        {
            // The web UI server takes BasePort, and WebUIPort points the form at it.
            int port = BasePort;
            WithForm(form =>
            {
                using (Extra web = Extra.Http("web", port))
                {
                    Assert.True(Get<Button>(form, "btnOpenSSH").Enabled);
                    // OpenSSH works through the web UI and sets the module's SSH value to 1.
                    // CheckSSH fails while SSH is open and passes after CloseSSH, recording "0".
                    Assert.True(Job(form, "OpenSSH"));
                    Assert.Equal("1", Device("SSH"));
                    Assert.False(Job(form, "CheckSSH"));   // SSH 仍开着
                    Assert.True(Job(form, "CloseSSH"));
                    Assert.True(Job(form, "CheckSSH"));
                    Assert.Equal("0", Get<System.Collections.Generic.Dictionary<string, string>>(form, "data")["CHECKSSH"]);
                    // With a wrong web UI password the login fails, so OpenSSH returns false.
                    Global.appConfig.WebUIPassWord = "WRONG";
                    Assert.False(Job(form, "OpenSSH"));
                }
            }, "sshGateway", "127.0.0.1", "WebUIPort", port.ToString(), "CPEOpenSSH", "YES");
        }

        [Fact]
        public void Ssh_RunsTheCommandOnTheDevice()
        {
            int port = BasePort + 2;
            WithForm(form =>
            {
                // sshd listens on BasePort + 2 and runs commands against the shared state, so
                // ReadIMEI1 over SSH reads the same IMEI that Device reads over AT.
                using (Extra sshd = new Extra(Path.Combine(DeviceStand.Root, "stubs", "sshd"), port + " " + State, l => l.Contains("Server listening")))
                {
                    Assert.True(Job(form, "ReadIMEI1"));
                    Assert.Equal(Device("IMEI"), Get<string>(form, "m_imei"));
                    // Closes the SSH helper's single shared connection before sshd is stopped.
                    SSHHelperEx.GetInstance().Close();
                }
            }, "sshGateway", "127.0.0.1", "sshPort", port.ToString(), "sshUserName", Environment.UserName,
               "sshKeyFile", Path.Combine(DeviceStand.Root, "stubs", "run", "ssh_key"));
        }

        [Fact]
        public void NetworkIndicator_TurnsGreenWhenTheGatewayAnswers()
        {
            WithForm(form =>
            {
                PictureBox net = Get<PictureBox>(form, "picture_netstate");
                object green = typeof(FrmMain).Assembly.GetType("FuncTestTools.Resource").GetField("greenLed").GetValue(null);
                bool offThread = false;   // 定时器线程只经 Invoke 改指示灯
                // Invalidated fires on the thread that changed the image; if InvokeRequired is
                // true there, the change came from off the UI thread.
                net.Invalidated += (s, e) => offThread |= net.InvokeRequired;
                net.Image = null;   // 灯可能已亮: 由下一次定时器重新点亮
                bool turned = DeviceStand.WaitUntil(() => { Application.DoEvents(); return net.Image == green; }, 10000);
                // Both timers are stopped before the last pump, so they cannot touch the indicator
                // while the form closes.
                Get<System.Timers.Timer>(form, "aTimer").Enabled = false;
                Get<System.Timers.Timer>(form, "bTimer").Enabled = false;
                Pump(1500);
                // The asserts come after the timers stop, so a failure still leaves them disabled.
                Assert.True(turned);
                Assert.False(offThread, "indicator changed off the UI thread");
            }, "platformType", "GATEWAY_MTK", "sshGateway", "127.0.0.1", "ModuleGateway", "127.0.0.1");
        }

        /// <summary>
        /// 拔/插模块的 USB: 删除/写回设备替身登记的 SERIALCOMM 值 (与 DeviceStub/UsbPort.cs 同名)
        /// </summary>
        private static void Usb(bool plugged)
        {
            // Hashes the pty path the same way WorktreeNumber hashes Root, but keeps all 32 bits,
            // which are printed as eight hex digits in the value name.
            uint hash = 2166136261;
            foreach (char c in Path.Combine(DeviceStand.Dir, Port))
                hash = (hash ^ c) * 16777619;
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
            {
                string name = @"\Device\USBSER_6&" + hash.ToString("X8") + "&0&1";
                // Writing Port back plugs the module in again. DeleteValue with false does not
                // throw if the value is already gone.
                if (plugged)
                    key.SetValue(name, Port);
                else
                    key.DeleteValue(name, false);
                key.Flush();
            }
        }

        [Fact]
        public void UsbTest_PassesWhenTheCableIsPulled()
        {
            // Saves the shared PvidList and then makes this worktree's VID/PID the only entry.
            // finally restores it, along with Pvid and Port, so later tests run on COM3 again.
            System.Collections.Generic.List<string> pvids = Global.typeHolder.PvidList;
            Pvid = "VID_0000&PID_" + DeviceStand.WorktreeNumber().ToString("X4");
            Port = "COM" + DeviceStand.WorktreeNumber();
            Global.typeHolder.PvidList = new System.Collections.Generic.List<string> { Pvid };
            try
            {
                UsbTest();
            }
            finally
            {
                Pvid = "";
                Port = "COM3";
                Global.typeHolder.PvidList = pvids;
            }
        }

        private static void UsbTest()
        {
            WithForm(form =>
            {
                PictureBox com = Get<PictureBox>(form, "pictureBox_com");
                bool offThread = false;   // 插拔的线程只经 Invoke 改串口指示灯
                com.Invalidated += (s, e) => offThread |= com.InvokeRequired;
                // Unplugs 2 s into CheckUSB's 5 s wait, from another thread because the job blocks
                // this one.
                new Thread(() => { Thread.Sleep(2000); Usb(false); }).Start();
                Assert.True(Job(form, "CheckUSB"), Messages(form));
                // BIsInserted false shows that the form saw the removal.
                Assert.False(form.BIsInserted);
                // Plugging back in lets the form reconnect; the wait checks both the flag and the
                // green serial light.
                Usb(true);
                object green = typeof(FrmMain).Assembly.GetType("FuncTestTools.Resource").GetField("greenLed").GetValue(null);
                Assert.True(DeviceStand.WaitUntil(() => { Application.DoEvents(); return form.BIsInserted && com.Image == green; }), Messages(form));
                Pump(1500);
                Assert.False(offThread, "indicator changed off the UI thread");
            }, "USB_Onekey", "YES", "KeytestTime", "5");
        }

        [Fact]
        public void RunCmd_ReadsOutputAndErrors_LongErrorOutputDoesNotBlock()
        {
            string output = "";
            // Writes 200000 bytes to stderr before the stdout line. Run_cmd has to drain both
            // streams, or a full error pipe stalls the child.
            System.Threading.Tasks.Task<bool> run = System.Threading.Tasks.Task.Run(() => Global.Run_cmd("head -c 200000 /dev/zero >&2; echo done", ref output));
            Assert.True(run.Wait(20000), "cmd blocked on its error output");
            Assert.True(run.Result);
            Assert.StartsWith("done", output);
            // output holds the stdout line first and then all of stderr: 5 + 200000 characters.
            Assert.Equal(200000, output.Length - "done\n".Length);
        }

        [Fact]
        public void Upgrade_ReplacesOlderFiles()
        {
            string dir = Path.Combine(DeviceStand.Root, "stubs", "run", "upgradetest");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(Path.Combine(dir, "share"));
            File.WriteAllText(Path.Combine(dir, "share", "upgrade.json"), "{\"version\":\"1.0.0.2\",\"files\":[\"tool.txt\"]}");
            File.WriteAllText(Path.Combine(dir, "share", "tool.txt"), "new");
            File.WriteAllText(Path.Combine(dir, "tool.txt"), "old");
            string oldWork = Global.workPath, msg = "";
            Global.workPath = dir;
            try
            {
                // The current version equals the manifest's, so nothing is copied.
                Assert.True(Upgrade.Update("share", "1.0.0.2", ref msg));   // 已是最新
                Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "tool.txt")));
                Assert.True(Upgrade.Update("share", "1.0.0.1", ref msg), msg);
                Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "tool.txt")));
                // The replaced file is kept in an old folder under the work path, one file here.
                Assert.Single(Directory.GetFiles(Path.Combine(dir, "old")));
                // A share folder that does not exist makes the update fail.
                Assert.False(Upgrade.Update("nothere", "1.0.0.1", ref msg));
            }
            finally
            {
                Global.workPath = oldWork;
                Directory.Delete(dir, true);
            }
        }
    }
}
