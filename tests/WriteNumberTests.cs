/*
 * Drives the WriteNumberTools main form through its own handlers and job methods, then checks the
 * device through PlatService queries, the message list or status labels. WithForm sets up each
 * run: a DeviceStand, a fresh copy of the settings with both waits zeroed and the test's
 * overrides, reloaded globals, and a shown form whose messages are pumped by hand. Number data
 * comes from a SQLite file built by MakeDB or from a MesStub process on port 18099.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;
using Notion.ProductionTools;
using Notion.ProductionTools.AllEnum;
using Notion.ProductionTools.Service;
using WriteNumberTools;
using Xunit;
using static Tests.FormProbe;

namespace Tests
{
    /// <summary>
    /// WriteNumberTools: each job through the form's own code against the device stand-in,
    /// settings from 004's SystemConfig.xml (copied to the stand-in's folder) with the changes a test names.
    /// </summary>
    public class WriteNumberTests
    {
        /// <summary>
        /// Each WithForm copies this file, so overrides written in one test never reach it or the
        /// next test.
        /// </summary>
        private static readonly string ConfigFile = Path.Combine(DeviceStand.Root, "WriteNumberTools", "config", "WriteNumberTools", "SystemConfig.xml");

        /// <summary>
        /// settings holds name/value pairs, so an odd count throws at settings[i + 1]. Config is
        /// copied and edited before globals are loaded and before the form exists; the form and
        /// then the DeviceStand are disposed even if body throws.
        /// </summary>
        private static void WithForm(Action<FrmMain, DeviceStand> body, params string[] settings)
        {
            using (DeviceStand device = new DeviceStand())
            {
                File.Copy(ConfigFile, Path.Combine(DeviceStand.Dir, "SystemConfig.xml"));
                SystemConfig.ProgramName = DeviceStand.Dir;   // config file: <Dir>/SystemConfig.xml
                // The test's own pairs are written after these two, so a test may set either wait
                // again.
                SystemConfig.WriteConfigData("COMWaitTime", "0", true);
                SystemConfig.WriteConfigData("ResetWaitTime", "0", true);
                for (int i = 0; i < settings.Length; i += 2)
                    SystemConfig.WriteConfigData(settings[i], settings[i + 1], true);
                // LoadGlobal is found by name and invoked as a static method with no arguments,
                // after every config write, so whatever it reads already holds the overrides.
                typeof(FrmMain).Assembly.GetType("WriteNumberTools.Program").GetMethod("LoadGlobal").Invoke(null, null);
                Notion.ProductionTools.Global.workPath = DeviceStand.Dir + "/";
                using (FrmMain form = new FrmMain())
                {
                    form.Show();
                    // No Application.Run loop exists here, so the form's startup handlers only run
                    // while Pump calls Application.DoEvents.
                    Pump(1500);
                    body(form, device);
                    Pump(500);
                }
            }
        }

        /// <summary>
        /// Calls DoEvents every 20 ms until ms has elapsed; an ms of 0 or less processes nothing.
        /// </summary>
        private static void Pump(int ms)
        {
            for (Stopwatch w = Stopwatch.StartNew(); w.ElapsedMilliseconds < ms; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
        }


        /// <summary>
        /// Calls the form's job method named name with one empty-string argument and treats its
        /// bool result as pass or fail.
        /// </summary>
        private static bool Job(FrmMain form, string name)
        {
            return (bool)Call(form, name, "");
        }

        private static void TypeIn(FrmMain form, string box, string text)
        {
            Get<TextBox>(form, box).Text = text;
        }

        private static void Enter(FrmMain form, string box)
        {
            // textBox_writepcbasn becomes TextBox_writepcbasn_KeyDown and txtBrlanIPW becomes
            // TxtBrlanIPW_KeyDown; the handler gets the box as sender and an Enter key, as if
            // Enter were pressed there.
            string handler = "T" + box.Substring(1) + "_KeyDown";
            Call(form, handler, Get<TextBox>(form, box), new KeyEventArgs(Keys.Enter));
        }

        private static string Device(string key)
        {
            // A failed query fails the test with the service's message, so callers only ever get a
            // value back.
            string value = "", msg = "";
            Assert.True(new PlatService(Notion.ProductionTools.Global.platformType).QueryAT(key, ref value, ref msg), msg);
            return value;
        }

        private static string LastMessage(FrmMain form, int back = 1)
        {
            // back counts from the end: 1 is the newest row, 2 the one before it; an empty list or
            // a back above the count throws.
            ListView list = Get<ListView>(form, "lvwMsg");
            return list.Items[list.Items.Count - back].SubItems[1].Text;
        }

        private static void MakeDB(string file)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
            {
                conn.Open();
                SqliteCommand cmd = conn.CreateCommand();
                // [5G_MAC] needs brackets because the name starts with a digit. The IMEI is the
                // scan 86800003123457 plus its check digit 9.
                cmd.CommandText = "CREATE TABLE numbers (IMEI TEXT, SN TEXT, WIFI_MAC TEXT, [5G_MAC] TEXT, VICCID TEXT, PCBASN TEXT);" +
                    "INSERT INTO numbers VALUES ('868000031234579', 'NTP2026121100009', 'A0:B1:C2:00:00:09', 'A0:B1:C2:00:00:0A', '89860000000000000009', '192.168.9.1')";
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void OnekeyWrite_SMT_EnterInScanBox_WritesPcbasnSnWifiMac_CountsPass()
        {
            // With default settings one Enter writes PCBASN and SN from the scan; the expected MAC
            // ends with the scan's last eight digits 11000123 in pairs. The pass is shown on
            // screen and saved to CountSuccess.
            WithForm((form, device) =>
            {
                TypeIn(form, "textBox_writepcbasn", "PC20261211000123");
                Enter(form, "textBox_writepcbasn");
                Assert.Equal("PC20261211000123", Device("PCBASN"));
                Assert.Equal("PC20261211000123", Device("SN"));
                Assert.Equal("A0:B1:11:00:01:23", Device("WIFIMAC"));
                Assert.Equal("0", Device("MODE"));
                Assert.Equal("PASS:1", Get<ToolStripStatusLabel>(form, "lblPASS").Text);
                Assert.Equal("1", SystemConfig.GetConfigData("CountSuccess", ""));
            });
        }

        [Fact]
        public void OnekeyWrite_Access_NumbersFromDatabase_Imei14GetsCheckDigit_EmptyScanRefused()
        {
            // The settings clear SMT_Onekey, turn on ACCESS_Onekey and put focus on the IMEI box.
            WithForm((form, device) =>
            {
                // An empty scan is refused; its message is second-to-last because another line
                // follows it.
                MakeDB(Path.Combine(DeviceStand.Dir, "numbers.db"));
                Enter(form, "textBox_writeimei");
                Assert.Equal("imei length < 14", LastMessage(form, 2));
                // Luhn on 86800003123457 sums to 51, so the check digit is 9, giving the database
                // row's IMEI.
                TypeIn(form, "textBox_writeimei", "86800003123457");
                Enter(form, "textBox_writeimei");
                Assert.Equal("One-key write PASS.", LastMessage(form));
                Assert.Equal("868000031234579", Device("IMEI"));
                Assert.Equal("NTP2026121100009", Device("SN"));
                Assert.Equal("A0:B1:C2:00:00:09", Device("WIFIMAC"));
                Assert.Equal("A0:B1:C2:00:00:0A", Device("WIFIMAC5G"));
                // 非 AC 模式 (只有 2.4G): 库中没有 5G MAC 也照常写号
                Notion.ProductionTools.Global.sshConfig.wifiMode = WIFIModeType.WIFI2G;
                using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(DeviceStand.Dir, "numbers.db")))
                {
                    conn.Open();
                    new SqliteCommand("ALTER TABLE numbers DROP COLUMN [5G_MAC]", conn).ExecuteNonQuery();
                }
                TypeIn(form, "textBox_writeimei", "86800003123457");
                Enter(form, "textBox_writeimei");
                Assert.Equal("One-key write PASS.", LastMessage(form));
            }, "SMT_Onekey", "", "ACCESS_Onekey", "YES", "CosurFocus", "IMEI");
        }

        [Fact]
        public void SingleWrites_AreReadBackFromDevice()
        {
            WithForm((form, device) =>
            {
                // Five entries per job: box, typed value, job method, device key, expected
                // read-back. The IMEI gains check digit 7, and a 12-character MAC in either case
                // comes back as uppercase colon pairs.
                string[] jobs =
                {
                    "textBox_writepcbasn", "PCBA0001", "WritePCBASN", "PCBASN", "PCBA0001",
                    "textBox_writesn", "SN0001", "WriteSN", "SN", "SN0001",
                    "textBox_writeimei", "86800003123458", "WriteIMEI", "IMEI", "868000031234587",
                    "textBox_writewifimac", "a0b1c2d3e4f5", "WriteWIFIMAC", "WIFIMAC", "A0:B1:C2:D3:E4:F5",
                    "textBox_write5gwifimac", "A0B1C2D3E4F6", "Write5GWIFIMAC", "WIFIMAC5G", "A0:B1:C2:D3:E4:F6",
                    "txtBrlanIPW", "192.168.8.1", "WriteBrLanIP", "BRLANIP", "192.168.8.1",
                    "txtWVCardID", "89860000000000000777", "WriteVCARDID", "VCARDID", "89860000000000000777",
                };
                for (int i = 0; i < jobs.Length; i += 5)
                {
                    TypeIn(form, jobs[i], jobs[i + 1]);
                    Assert.True(Job(form, jobs[i + 2]), jobs[i + 2]);
                    Assert.Equal(jobs[i + 4], Device(jobs[i + 3]));
                }
                Assert.Equal("868000031234587", Get<TextBox>(form, "textBox_readimei").Text);
            });
        }

        [Fact]
        public void Read_ComparedWithWrongExpectedValue_Fails_OnekeyReadFails()
        {
            WithForm((form, device) =>
            {
                Assert.True(Job(form, "ReadSN"));
                Assert.Equal("NTP2026120100001", Get<TextBox>(form, "textBox_readsn").Text);
                Assert.True(Job(form, "ReadCPVer"));
                Assert.Equal("2026-11-20 10:30:00", Get<TextBox>(form, "textBox_readvertime").Text);
                // An expected SN makes ReadSN compare and fail, naming both values; OnekeyRead
                // also fails while it stays set.
                Notion.ProductionTools.Global.compareItem.CheckSN = "NTP0000";
                Assert.False(Job(form, "ReadSN"));
                Assert.Equal("SN compare fail, read [NTP2026120100001], expected [NTP0000]", LastMessage(form));
                Assert.False(Job(form, "OnekeyRead"));
            });
        }

        [Fact]
        public void DeviceControl_Modes_Restart_ATUnlockWithSettingsKey_SSH()
        {
            WithForm((form, device) =>
            {
                // ReadMode reports Production after SetProductMode, and SetNonProductMode leaves
                // MODE at 0.
                Assert.True(Job(form, "SetProductMode"));
                Assert.True(Job(form, "ReadMode"));
                Assert.Equal("Mode: Production", LastMessage(form));
                Assert.True(Job(form, "SetNonProductMode"));
                Assert.Equal("0", Device("MODE"));
                Assert.True(Job(form, "Restart"));
                Assert.True(Job(form, "ATUnlock"));
                Assert.Equal("1", Device("ATUNLOCK"));
                // ATUnlock passed with the KingKey from settings; with a wrong key it fails and
                // the device's ATUNLOCK reads 0 again.
                Notion.ProductionTools.Global.appConfig.KingKey = "WRONG";
                Assert.False(Job(form, "ATUnlock"));
                Assert.Equal("0", Device("ATUNLOCK"));
                Call(form, "BtnOpenSSH_Click", null, EventArgs.Empty);
                Assert.Equal("1", Device("SSH"));
            });
        }

        [Fact]
        public void OnlineUpgrade_MenuTakesTheNewerVersionFromTheUpgradeFolder()
        {
            WithForm((form, device) =>
            {
                // UpgradeAddress = upgrade (the settings): a folder beside the exe
                Directory.CreateDirectory(Path.Combine(DeviceStand.Dir, "upgrade"));
                // tool.txt exists in the upgrade folder and beside the exe with different
                // contents, so the copy can be seen.
                File.WriteAllText(Path.Combine(DeviceStand.Dir, "upgrade", "upgrade.json"), "{\"version\":\"9.0.0.0\",\"files\":[\"tool.txt\"]}");
                File.WriteAllText(Path.Combine(DeviceStand.Dir, "upgrade", "tool.txt"), "new");
                File.WriteAllText(Path.Combine(DeviceStand.Dir, "tool.txt"), "old");
                Call(form, "在线升级ToolStripMenuItem_Click", null, EventArgs.Empty);
                Pump(300);
                Assert.Equal("Upgraded to 9.0.0.0, please restart the tool", LastMessage(form));
                Assert.Equal("new", File.ReadAllText(Path.Combine(DeviceStand.Dir, "tool.txt")));
                // The replaced file is kept in an old folder; Assert.Single requires exactly one
                // file there and returns its path.
                Assert.Equal("old", File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(DeviceStand.Dir, "old")))));
            });
        }

        [Fact]
        public void OnekeyWrite_JointMode_HandshakeWithMes_NumbersFromServer()
        {
            // MesStub writes into its data file, so each run works on a copy with a GUID name in
            // the temp folder.
            string data = Path.Combine(Path.GetTempPath(), "mes-" + Guid.NewGuid().ToString("N") + ".json");
            File.Copy(Path.Combine(DeviceStand.Root, "stubs", "mes", "mes.json"), data);
            Process mes = Process.Start(new ProcessStartInfo("mono",
                Path.Combine(DeviceStand.Root, "stubs", "MesStub", "bin", "Release", "net48", "MesStub.exe") + " 18099 " + data)
            { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                // Standard error is redirected, so it is drained asynchronously to keep MesStub
                // from blocking on a full pipe.
                mes.BeginErrorReadLine();
                WithForm((form, device) =>
                {
                    // In joint mode the scanned PCBASN goes in the SN box, while SN and IMEI come
                    // from MES.
                    TypeIn(form, "textBox_writesn", "PCBA2026121100002");
                    Enter(form, "textBox_writesn");
                    Assert.Equal("One-key write PASS.", LastMessage(form));
                    Assert.Equal("NTP2026121100002", Device("SN"));
                    Assert.Equal("868000031234587", Device("IMEI"));
                    Assert.Contains("\"sn\": \"NTP2026121100002\"", File.ReadAllText(data));
                    // A second Enter is refused; the second-to-last message names
                    // PCBA2026120100001, not the scanned value.
                    Enter(form, "textBox_writesn");
                    Assert.Equal("PCBASN [PCBA2026120100001] is empty or already written.", LastMessage(form, 2));
                }, "JointTestMode", "YES", "InterfaceAddress", "http://127.0.0.1:18099", "chkIMEIResource", "YES", "SMT_W_IMEI", "YES");
                // 非高通平台: 写 PCBASN 后写 MES 的 WIFI MAC; 非 AC 模式, MES 的号没有 5G MAC 也照常写号
                JObject mesData = JObject.Parse(File.ReadAllText(data));
                ((JObject)mesData["numbers"][0]).Remove("5G_MAC");
                mesData["written"] = new JObject();   // a new unit on the line (the stand-in's PCBASN was written above)
                File.WriteAllText(data, mesData.ToString());
                // This run drops SMT_W_IMEI and adds platformType MTK and wifiMode 0; WIFIMAC
                // comes from the edited MES data.
                WithForm((form, device) =>
                {
                    TypeIn(form, "textBox_writesn", "PCBA2026121100001");
                    Enter(form, "textBox_writesn");
                    Assert.Equal("One-key write PASS.", LastMessage(form));
                    Assert.Equal("9C:65:EE:10:21:00", Device("WIFIMAC"));
                }, "JointTestMode", "YES", "InterfaceAddress", "http://127.0.0.1:18099", "chkIMEIResource", "YES", "platformType", "MTK", "wifiMode", "0");
            }
            finally
            {
                // In finally, MesStub is stopped even when an assertion throws, and the file is
                // deleted only after the process has exited.
                mes.Kill();
                mes.WaitForExit();
                File.Delete(data);
            }
        }

        [Fact]
        public void GetIMEICheckDigit_Luhn()
        {
            // Luhn on 86800003123456: doubled even-position digits sum to 24 and odd positions to
            // 25, a total of 49, so the check digit is 1.
            Assert.Equal("1", Notion.ProductionTools.Global.GetIMEICheckDigit("86800003123456"));
            Assert.Equal("8", Notion.ProductionTools.Global.GetIMEICheckDigit("49015420323751"));
        }

        [Fact]
        public void MDBHelper_ReadDB_ByColumnOrIndex_MissingRecordFails()
        {
            string file = Path.Combine(Path.GetTempPath(), "numbers-" + Guid.NewGuid().ToString("N") + ".db");
            MakeDB(file);
            Dictionary<string, string> data = null;
            string msg = "";
            try
            {
                Assert.True(MDBHelper.ReadDB("NTP2026121100009", "", file, "numbers", ref data, ref msg, SelectCondition.SN, 0), msg);
                Assert.Equal("A0:B1:C2:00:00:0A", data["5G_MAC"]);
                // With INVALID the last argument picks the column by zero-based index: 4 is VICCID
                // in MakeDB's layout.
                Assert.True(MDBHelper.ReadDB("89860000000000000009", "", file, "numbers", ref data, ref msg, SelectCondition.INVALID, 4), msg);
                Assert.Equal("868000031234579", data["IMEI"]);
                Assert.False(MDBHelper.ReadDB("868000000000000", "", file, "numbers", ref data, ref msg, SelectCondition.IMEI, 0));
                Assert.Equal("No query IMEI:868000000000000 records exist in the file [numbers]", msg);
            }
            finally
            {
                // Pooled Microsoft.Data.Sqlite connections can keep the file open; clearing them
                // lets File.Delete remove it.
                SqliteConnection.ClearAllPools();
                File.Delete(file);
            }
        }
    }
}
