/*
 * Drives FrmMain end to end through its scan box: a scanned code plus Enter runs the one-key test,
 * and each test checks the outcome in the message list, the PASS/FAIL counters and labels, the
 * rows in the PASS.mdb and FAIL.mdb result files, and the device's own values read back through
 * PlatService. Open sets up the static Global state as Program does, shows the form and waits for
 * the module port, so every test opens its DeviceStand first and the form inside it. The joint
 * mode test runs a separate MES stub process on a free loopback port and reads that stub's JSON
 * data file to see what the form reported. The scanner test feeds the code through a
 * pseudo-terminal named COM9 instead of the text box, and the last two tests call the compare-rule
 * and SQL helpers without a form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FuncTestTools;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Service;
using Xunit;
using static Tests.FormProbe;

namespace Tests
{
    /// <summary>
    /// FuncTestTools: the one-key test (scan + Enter), its records and counts, joint (MES) mode, scanning
    /// </summary>
    public class FuncTestOneKeyTests
    {
        private const string Pvid = "VID_05C6&PID_9091";
        private const string Pcbasn = "PCBA2026120100001";   // the device seed's PCBASN, known to the MES seed

        /// <summary>
        /// Program.Main's Global, the form shown (Load reads the settings), module port connected; tool control is let
        /// pass by the test itself: after the check failed, or before it (controlPassFirst: the check is skipped and the
        /// connection goes on to AutoScan)
        /// </summary>
        private static FrmMain Open(bool controlPassFirst = false, Action<FrmMain> loaded = null)
        {
            // Program.InitGlobal is looked up by name in FrmMain's assembly and invoked as a
            // static method with no arguments, before the settings folder below is set.
            typeof(FrmMain).Assembly.GetType("FuncTestTools.Program").GetMethod("InitGlobal").Invoke(null, null);
            // the program's settings as built beside the tests (the runner's own folder is the AppDomain base here)
            SystemConfig.ProgramName = Path.Combine(Path.GetDirectoryName(typeof(FuncTestOneKeyTests).Assembly.Location), "config", "Standard");
            InitialPlatform.InitPlatform();
            // Set before the form is built, so the connect thread started by Show already sees the
            // chosen value.
            Global.ControlPass = controlPassFirst;
            SqliteConnection.ClearAllPools();   // result files of an earlier test (same folder, deleted) are not reused
            FrmMain frm = new FrmMain("test");
            frm.SuspendLayout();   // as FuncTestTests: the connect thread changes indicator images (Mono lays out then)
            frm.Show();
            // Runs after Show but before the waits below, so a caller can change controls, such as
            // the scan port list, while the connection is still being made.
            loaded?.Invoke(frm);
            // the settings' one-key list also names the station's other devices (UART1/2, ammeter, LED camera) and the
            // CPE web UI that opens SSH first (CPEOpenSSH): not started here
            Global.oneKeyRead.UART1 = Global.oneKeyRead.UART2 = Global.oneKeyRead.ChargingCurrnet_Onekey = Global.oneKeyRead.LedTest_Onekey = false;
            Global.appConfig.CPECloseSSH = "";
            // If WaitUntil gives up, the assert fails with "module port not found" and nothing is
            // scanned.
            Assert.True(WaitUntil(() => frm.BIsInserted), "module port not found");
            if (!controlPassFirst)
            {
                // The failure message shows the connect thread has run its check, and only then is
                // ControlPass set to true. On a timeout, all messages are joined into the assert
                // text so a different last step shows in the output.
                Assert.True(WaitUntil(() => Messages(frm).Contains("Tool control verification failed!")), string.Join(" | ", Messages(frm)));
                Global.ControlPass = true;
            }
            return frm;
        }


        /// <summary>
        /// Copies the second column of each lvwMsg row, which holds the message text, into a new
        /// list, so callers get a snapshot they can search with Contains or Last.
        /// </summary>
        private static List<string> Messages(FrmMain frm)
        {
            return Get<ListView>(frm, "lvwMsg").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
        }

        /// <summary>
        /// 扫描值进扫描框, 回车 (TxtScan_KeyDown → btnOnekey)
        /// </summary>
        private static void ScanAndEnter(FrmMain frm, string code)
        {
            TextBox scan = Get<TextBox>(frm, "txtScan");
            scan.Text = code;
            // The private key handler is called directly with a Return KeyEventArgs, and the scan
            // box itself is the sender.
            typeof(FrmMain).GetMethod("TxtScan_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(frm, new object[] { scan, new KeyEventArgs(Keys.Return) });
            // DoEvents processes the window messages queued by the run before the caller reads the
            // form.
            Application.DoEvents();
        }

        private static void SetDevice(string key, string value)
        {
            string msg = "";
            // SetAT reports its error text through msg, which becomes the assert message when the
            // write fails.
            Assert.True(new PlatService(Global.platformType).SetAT(key, value, ref msg), msg);
        }

        /// <summary>
        /// 结果库 (当前目录的 PASS.mdb / FAIL.mdb) 中 FuncTest_SMT 表的行
        /// </summary>
        private static List<Dictionary<string, string>> Rows(string db)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            // The result file is opened with SQLite in DeviceStand.Dir. Every column is read as a
            // string and NULL becomes "", so the FAIL row's WIFIMAC check can compare with the
            // empty string.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(DeviceStand.Dir, db)))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand("SELECT * FROM FuncTest_SMT", conn))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => reader.IsDBNull(i) ? "" : reader.GetString(i)));
            }
            return rows;
        }

        [Fact]
        public void OneKey_ScanEnter_PassesAndRecords_WrongCompareFailsNamingTheItem()
        {
            using (new DeviceStand(Pvid))
            using (FrmMain frm = Open())
            {
                // Both counts come from the loaded settings and need not be zero, so the asserts
                // compare against them plus one.
                int pass = Global.appConfig.CountSuccess, fail = Global.appConfig.CountFail;
                Global.appConfig.ATCmdUnLock = "YES";   // the device's AT lock is opened first (CheckATValid)
                Global.oneKeyRead.PS09 = Global.oneKeyRead.R_ICCID_Onekey = Global.oneKeyRead.check_ESIM_Onekey = true;   // PS09: SIM and eSIM by the current card
                // With the unlock, ICCID and eSIM items on, one scan of the seed PCBASN must pass
                // and leave the AT lock open on the device, so ATUNLOCK reads "1".
                ScanAndEnter(frm, Pcbasn);
                Assert.Contains("一键测试成功.", Messages(frm));
                Assert.True(frm.at_unlock);
                string unlocked = "", m = "";
                Assert.True(new PlatService(Global.platformType).QueryAT("ATUNLOCK", ref unlocked, ref m));
                Assert.Equal("1", unlocked);
                Assert.Equal(pass + 1, Global.appConfig.CountSuccess);
                Assert.Equal("PASS:" + (pass + 1), Get<ToolStripItem>(frm, "lblPASS").Text);
                // Single() also requires exactly one row, so PASS.mdb must start empty for this
                // test.
                Dictionary<string, string> row = Rows("PASS.mdb").Single();
                Assert.Equal("PASS", row["RESULT"]);
                Assert.Equal("868000031234561", row["IMEI"]);
                Assert.Equal("NTP2026120100001", row["SN"]);
                Assert.Equal("89860012345678901234", row["ICCID"]);
                Assert.Equal("89852000000000000011", row["ESIM"]);

                // Any SN not starting with XX now fails the compare. A second scan of the same
                // device therefore stops at the SN step and shows both the read value and the
                // required value in txt_Onekey.
                Global.compareItem.CheckSN = "XX*";
                ScanAndEnter(frm, Pcbasn);
                Assert.Equal("SN check error, read:NTP2026120100001 required:XX*", Get<TextBox>(frm, "txt_Onekey").Text);
                Assert.Equal(fail + 1, Global.appConfig.CountFail);
                Assert.Equal("FAIL:" + (fail + 1), Get<ToolStripItem>(frm, "lblFAIL").Text);
                // The failed run is written to FAIL.mdb as its only row, with the SN that was
                // already read.
                row = Rows("FAIL.mdb").Single();
                Assert.Equal("FAIL", row["RESULT"]);
                Assert.Equal("NTP2026120100001", row["SN"]);
                Assert.Equal("", row["WIFIMAC"]);   // the test stopped at SN
            }
        }

        [Fact]
        public void JointMode_SpotCheckAppliesServerSettings_ReportsPassAndFail()
        {
            int port;
            // Binding port 0 lets the system pick an unused loopback port. The listener is stopped
            // at once so the MES stub can bind the same number.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The seed data is copied to a unique temp file because the stub writes its reports
            // into it. The test reads the copy back and deletes it in finally.
            string data = Path.Combine(Path.GetTempPath(), "mes-" + Guid.NewGuid().ToString("N") + ".json");
            File.Copy(Path.Combine(DeviceStand.Root, "stubs", "mes", "mes.json"), data);
            // The stub runs under mono with the port and the data path as arguments. Its stderr is
            // redirected, and BeginErrorReadLine reads it asynchronously so the child never blocks
            // on a full pipe.
            Process mes = Process.Start(new ProcessStartInfo("mono",
                Path.Combine(DeviceStand.Root, "stubs", "MesStub", "bin", "Release", "net48", "MesStub.exe") + " " + port + " " + data)
            { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                mes.BeginErrorReadLine();
                using (new DeviceStand(Pvid))
                using (FrmMain frm = Open())
                {
                    // Joint mode and the stub's address are set after Open, once the module is
                    // connected.
                    Global.jointConfig.JointTestMode = true;
                    Global.jointConfig.InterfaceAddress = "http://127.0.0.1:" + port;
                    // Any HTTP reply proves the stub is listening. A WebException that carries a
                    // Response is an error status from the server and counts as a reply; a refused
                    // connection has no Response and keeps the wait going.
                    Assert.True(WaitUntil(() => { try { return HttpRequestHelper.CreateGetHttpResponse(Global.jointConfig.InterfaceAddress, 0, null, null) != null; } catch (WebException ex) { return ex.Response != null; } }));

                    // After the scan, both the settings taken from the stub and the result it
                    // stored under functest, keyed by the PCBASN, are checked.
                    ScanAndEnter(frm, Pcbasn);
                    // getProConfig's segment: the CP version must be NT_CP_V1.0.3; its one-key list: ICCID read too
                    Assert.Equal("NT_CP_V1.0.3", Global.compareItem.CheckCPVer);
                    Assert.True(Global.oneKeyRead.R_ICCID_Onekey);
                    Assert.Equal("PASS", (string)JObject.Parse(File.ReadAllText(data))["functest"][Pcbasn]["result"]);

                    // The device and the scan get the same PCBASN, one the MES seed does not hold,
                    // so only the MES lookup can refuse it.
                    SetDevice("PCBASN", "PCBA-UNKNOWN");
                    ScanAndEnter(frm, "PCBA-UNKNOWN");
                    Assert.Contains("PCBASN [PCBA-UNKNOWN] is not in the MES.", Messages(frm));
                }
                // a module of another CP version (versions are read-only: given in the state before the stand-in starts)
                using (new DeviceStand(Pvid, "COM3", new Dictionary<string, string> { ["CPVER"] = "NT_CP_V2.0.0,2026-12-01 08:00:00" }))
                using (FrmMain frm = Open())
                {
                    // Open runs InitGlobal again for this new form, so joint mode and the address
                    // are set again.
                    Global.jointConfig.JointTestMode = true;
                    Global.jointConfig.InterfaceAddress = "http://127.0.0.1:" + port;
                    ScanAndEnter(frm, Pcbasn);
                    // The report under the same PCBASN key is read after this second run; the read
                    // CP version is under funInfo.cpver.
                    JObject report = (JObject)JObject.Parse(File.ReadAllText(data))["functest"][Pcbasn];
                    Assert.Equal("FAIL", (string)report["result"]);
                    Assert.Equal("NT_CP_V2.0.0", (string)report["funInfo"]["cpver"]);
                    Assert.Equal("CPVER check error, read:NT_CP_V2.0.0 required:NT_CP_V1.0.3", Get<TextBox>(frm, "txt_Onekey").Text);
                    Assert.DoesNotContain("FAIL record of " + Pcbasn + " saved.", Messages(frm));   // acknowledged, not an error
                }
            }
            finally
            {
                // The stub is killed and awaited, so it has stopped writing before its data file
                // is deleted.
                mes.Kill();
                mes.WaitForExit();
                File.Delete(data);
            }
        }

        [Fact]
        public void CombinedStation_WritesScannedPcbasnBeforeTheTest_ResetsAfter()
        {
            // the programs' log settings (NLog.config beside the exe), in the program's folder: the runner's is this AppDomain's base
            NLog.LogManager.Configuration = NLog.Config.XmlLoggingConfiguration.CreateFromXmlString(
                File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(FuncTestOneKeyTests).Assembly.Location), "NLog.config")).Replace("${basedir}", DeviceStand.Dir));
            using (new DeviceStand(Pvid))
            using (FrmMain frm = Open())
            {
                // With stations combined, an empty scan must be refused with the message below
                // before any device step.
                Global.appConfig.CombinWorkstations = "YES";
                ScanAndEnter(frm, "");
                Assert.Contains("SMT 工位合并 需要先扫描PCBASN", Messages(frm));
                Global.combinedworkstation.CW_Reset_After_FuncTest = true;   // factory reset after a pass, 1 s count-down
                Global.combinedworkstation.cw_FuncTestResetWaitTime = "1";
                // A new PCBASN is scanned; the asserts below require it to be on the device
                // afterwards.
                ScanAndEnter(frm, "PCBA2026121100077");
                Assert.Contains("一键测试成功.", Messages(frm));
                Assert.Contains(Global.language.msgLan.Reseting, Messages(frm));
                // The reset messages come before the success message, so success is the last entry
                // apart from the record-write message.
                Assert.Equal(Global.language.msgLan.OnekeyTestSucc, Messages(frm).Last(t => t != Global.language.msgLan.WriteToAccess));
                string value = "", msg = "";
                Assert.True(new PlatService(Global.platformType).QueryAT("PCBASN", ref value, ref msg));
                Assert.Equal("PCBA2026121100077", value);
                // Flushing first makes buffered entries reach the daily file. The configuration is
                // cleared before the asserts, so a failing assert does not leave this logging set
                // up for later tests.
                NLog.LogManager.Flush();
                string log = File.ReadAllText(Path.Combine(DeviceStand.Dir, "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
                NLog.LogManager.Configuration = null;
                Assert.Contains("一键写号begin", log);
                Assert.Contains("一键写号end", log);
            }
        }

        [Fact]
        public void Scanner_CodeOnScanPort_StartsTheOneKeyTestWhenTheModuleConnects()
        {
            using (new DeviceStand(Pvid))
            {
                // socat creates a pseudo-terminal linked as COM9 in DeviceStand.Dir and runs
                // DeviceStub in scanner mode on it. The stub is given the stand's state.json, the
                // same state that SetDevice writes SCANCODE into.
                Process scanner = Process.Start(new ProcessStartInfo("socat", "PTY,link=" + DeviceStand.Dir + "/COM9,raw,echo=0 \"EXEC:mono " +
                    Path.Combine(DeviceStand.Root, "stubs", "DeviceStub", "bin", "Release", "net48", "DeviceStub.exe") + " --scanner " + DeviceStand.Dir + "/state.json\"")
                { UseShellExecute = false, RedirectStandardError = true });
                try
                {
                    scanner.BeginErrorReadLine();
                    // The link file appears once socat has created the terminal; a further second
                    // passes before the code is set.
                    Assert.True(WaitUntil(() => File.Exists(Path.Combine(DeviceStand.Dir, "COM9"))));
                    Thread.Sleep(1000);
                    SetDevice("SCANCODE", Pcbasn);   // the operator scans the label
                    // ControlPass is granted first so the connection goes on to AutoScan. The
                    // callback adds COM9 to the scan port list and selects it while the connection
                    // is still being made.
                    using (FrmMain frm = Open(true, f =>
                    {
                        ComboBox ports = Get<ComboBox>(f, "cbx_scanCom");
                        ports.Items.Add("COM9");
                        ports.SelectedItem = "COM9";
                    }))
                    {
                        Assert.True(WaitUntil(() => Messages(frm).Contains("一键测试成功.")), string.Join(" | ", Messages(frm)));
                        // m_ScanValue holding the PCBASN shows the code came from the scan port,
                        // since the scan box was never filled.
                        Assert.Equal(Pcbasn, Get<string>(frm, "m_ScanValue"));
                    }
                }
                finally
                {
                    // kill sends its default signal to socat by process id, and the wait for its
                    // exit is capped at 5 s.
                    Process.Start("kill", scanner.Id.ToString()).WaitForExit();
                    scanner.WaitForExit(5000);
                }
            }
        }

        [Fact]
        public void OneKey_ImeiStationWithoutScan_IsRefused()
        {
            using (new DeviceStand(Pvid))
            using (FrmMain frm = Open())
            {
                // With IMEI as the scan type, an empty scan must be refused: the IMEI prompt is
                // the last message and no PASS.mdb is written.
                Global.funcTestCfg.Check_Scan_Type = "IMEI";
                ScanAndEnter(frm, "");
                Assert.Equal(Global.language.msgLan.ScanIMEIFirst, Messages(frm).Last());
                Assert.False(File.Exists(Path.Combine(DeviceStand.Dir, "PASS.mdb")));
            }
        }

        [Fact]
        public void CompareRules_PrefixRangeListAndExact()
        {
            // A trailing * makes the rule a prefix, and the IMEI starts with 86800003.
            Assert.True(Global.CheckCompareItem("868000031234561", "86800003*"));
            // A colon makes a range. This 20-character value passes against 19-character bounds,
            // while the value below ending in 0111 fails, so the value need not have the bounds'
            // length.
            Assert.True(Global.CheckCompareItem("89852000000000000011", "8985200000000000000:8985200000000000009"));
            Assert.False(Global.CheckCompareItem("89852000000000000111", "8985200000000000000:8985200000000000009"));
            // The full-width semicolon also separates alternatives; the value equals the second
            // one.
            Assert.True(Global.CheckCompareItem("NT_CP_V1.0.3", "NT_CP_V1.0.2；NT_CP_V1.0.3"));
            // Without *, the rule must match exactly, so a longer value that starts with it fails.
            Assert.False(Global.CheckCompareItem("NT_CP_V1.0.30", "NT_CP_V1.0.3"));
        }

        [Fact]
        public void RecordSql_EscapesQuotes()
        {
            Dictionary<string, string> data = new Dictionary<string, string> { ["SN"] = "A'B", ["IMEI"] = "1" };
            // Column names are bracketed and kept in the dictionary's insertion order, and the
            // quote in A'B is doubled inside the string literal.
            Assert.Equal("INSERT INTO [FuncTest_SMT] ([SN], [IMEI]) VALUES ('A''B', '1')", MDBHelper.ConstructInsertSql("FuncTest_SMT", data));
        }
    }
}
