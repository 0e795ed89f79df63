/*
 * Tests single-item actions of FrmMain on the DeviceStand module. Each test opens the form through
 * OpenOnDevice, invokes a button's private click handler by reflection, and compares the text
 * boxes, the data dictionary or the message list with values queried from or set on the device
 * through PlatService. OpenOnDevice keeps ControlPass false while the connect thread runs, waits
 * for its tool-control failure, then sets the flag to the caller's choice; this is how the refusal
 * test gets a form without the grant. The Reads table lets one loop cover eighteen read buttons,
 * and the last test checks the compare rules directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FuncTestTools;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Service;
using Xunit;
using static Tests.FormProbe;

namespace Tests
{
    /// <summary>
    /// FuncTestTools: FrmMain as Program.Main builds it, single-item jobs on the device stand-in
    /// </summary>
    public class FuncTestTests
    {
        private const string Pvid = "VID_05C6&PID_9091";

        /// <summary>
        /// Global 按 Program.Main 初始化, 建窗体并显示 (Load), 等到模块串口已连接; 工具管控由测试自己放行
        /// </summary>
        private static FrmMain OpenOnDevice(bool controlPass = true)
        {
            // InitGlobal is found by name and invoked as Program.Main does, before the settings
            // folder is set beside FrmMain's assembly.
            typeof(FrmMain).Assembly.GetType("FuncTestTools.Program").GetMethod("InitGlobal").Invoke(null, null);
            // 设置文件: 测试目录中的 config\Standard\ (运行器的 BaseDirectory 是 xunit 的目录)
            SystemConfig.ProgramName = Path.Combine(Path.GetDirectoryName(typeof(FrmMain).Assembly.Location), "config", "Standard");
            InitialPlatform.InitPlatform();
            // Held false while the form connects, so the connect thread's check fails as the wait
            // below expects.
            Global.ControlPass = false;
            FrmMain frm = new FrmMain("test");
            // 连接线程在界面线程之外换指示灯图片, Mono 的 PictureBox 随之重排窗体: 测试中不排版, 免得两个线程同时排版
            frm.SuspendLayout();
            frm.Show();
            Assert.True(WaitUntil(() => frm.BIsInserted), "module port not found");
            // 连接线程的最后一步: 模块版本不属授权客户, 管控校验不通过
            Assert.True(WaitUntil(() => Get<ListView>(frm, "lvwMsg").Items.Count > 0 && LastMessage(frm).SubItems[1].Text == "Tool control verification failed!"),
                string.Join(" | ", Messages(frm)));
            // Only now does the caller's value apply: true for the button tests, false to check
            // the refusal.
            Global.ControlPass = controlPass;
            return frm;
        }


        /// <summary>
        /// 点按钮: 调用设计器接上的处理方法
        /// </summary>
        private static void Click(FrmMain frm, string handler)
        {
            // A null sender and EventArgs.Empty are passed, so the handlers under test must not
            // need the sender. DoEvents then processes what the handler queued on the form.
            typeof(FrmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        private static IEnumerable<string> Messages(FrmMain frm)
        {
            // Yields lazily, so the list is read when the caller enumerates, not when Messages is
            // called.
            foreach (ListViewItem item in Get<ListView>(frm, "lvwMsg").Items)
                yield return item.SubItems[1].Text;
        }

        private static ListViewItem LastMessage(FrmMain frm)
        {
            ListView list = Get<ListView>(frm, "lvwMsg");
            // The newest message is the last item; callers must make sure the list is not empty.
            return list.Items[list.Items.Count - 1];
        }

        private static string Device(string key)
        {
            string value = "", msg = "";
            // A failed query fails the test with its message instead of returning an empty value.
            Assert.True(new PlatService(Global.platformType).QueryAT(key, ref value, ref msg), msg);
            return value;
        }

        private static void SetDevice(string key, string value)
        {
            string msg = "";
            Assert.True(new PlatService(Global.platformType).SetAT(key, value, ref msg), msg);
        }

        /// <summary>
        /// 单项读: 按钮, 模块的键, 显示的文本框, data 的键
        /// </summary>
        private static readonly string[][] Reads =
        {
            new[] { "BtnReadIMEI_Click", "IMEI", "txtIMEI", "IMEI" },
            new[] { "BtnReadSN_Click", "SN", "txtSN", "SN" },
            new[] { "BtnReadPCBASN_Click", "PCBASN", "txtPCBASN", "PCBASN" },
            new[] { "BtnReadWIFIMAC_Click", "WIFIMAC", "txtWIFIMAC", "WIFIMAC" },
            new[] { "BtnReadSSID_Click", "SSID", "txtSSID", "SSID" },
            new[] { "BtnReadWIFIKEY_Click", "WIFIKEY", "txtWIFIKEY", "WIFIKEY" },
            new[] { "BtnRead5GWIFIMAC_Click", "WIFIMAC5G", "txt5GWIFIMAC", "5GWIFIMAC" },
            new[] { "BtnRead5GSSID_Click", "SSID5G", "txt5GSSID", "5GSSID" },
            new[] { "BtnReadBAND_Click", "BAND", "txtBAND", "BAND" },
            new[] { "BtnReadBANDLte_Click", "BANDLTE", "txtBANDLte", "BANDLte" },
            new[] { "BtnReadICCID_Click", "ICCID", "txtICCID", "ICCID" },
            new[] { "BtnReadBrLanIP_Click", "BRLANIP", "txtBrlanIP", "BRLANIP" },
            new[] { "BtnVCardID_Click", "VCARDID", "txtVirtualID", "VICCID" },
            new[] { "BtnReadChipID_Click", "CHIPID", "txtChipID", "CHIPID" },
            new[] { "BtnNal_Click", "NAL", "txtNal", "NAL" },
            new[] { "BtnDeviceModel_Click", "DEVICEMODEL", "txtDeviceModel", "DeviceModel" },
            new[] { "BtnCustomer_Click", "CUSTOMERCODE", "txtCustomer", "CustomerCode" },
            new[] { "BtnShortCode_Click", "SHORTCODE", "txtShortCode", "ShortCode" },
        };

        [Fact]
        public void ReadButtons_ShowDeviceValues_AndRecordThem()
        {
            using (new DeviceStand(Pvid))
            using (FrmMain frm = OpenOnDevice())
            {
                foreach (string[] read in Reads)
                {
                    // Appending 9 makes the value differ from the current one, so the text box and
                    // the data entry can only match if the button read the device again.
                    string value = Device(read[1]) + "9";
                    SetDevice(read[1], value);
                    Click(frm, read[0]);
                    Assert.Equal(value, Get<TextBox>(frm, read[2]).Text);
                    // The data key comes from the table's fourth column and can differ from the
                    // device key; for example, WIFIMAC5G is stored as 5GWIFIMAC.
                    Assert.Equal(value, Get<Dictionary<string, string>>(frm, "data")[read[3]]);
                }
                Click(frm, "BtnReadCPVer_Click");
                // Version values hold comma-separated fields: the CP box shows the first field,
                // and the AP button's time box shows the second.
                Assert.Equal(Device("CPVER").Split(',')[0], Get<TextBox>(frm, "txtCPVer").Text);
                Click(frm, "BtnReadAPVer_Click");
                Assert.Equal(Device("APVER").Split(',')[1], Get<TextBox>(frm, "textBox_readapverTime").Text);
            }
        }

        [Fact]
        public void Read_ComparedWithWrongExpectedValue_Fails()
        {
            using (new DeviceStand(Pvid))
            using (FrmMain frm = OpenOnDevice())
            {
                Global.compareItem.CheckSN = "XX*";
                try
                {
                    string msg = "";
                    MethodInfo readSN = typeof(FrmMain).GetMethod("ReadSN", BindingFlags.NonPublic | BindingFlags.Instance);
                    // ReadSN's message argument travels in args. Reflection copies a ref or out
                    // value back into the array, which is why args[0] is read after the call
                    // instead of msg.
                    object[] args = { msg };
                    Assert.False((bool)readSN.Invoke(frm, args));
                    Assert.Contains("SN check error", (string)args[0]);
                    // A failed compare is also logged in red.
                    Assert.Equal(Color.Red, LastMessage(frm).ForeColor);
                }
                finally
                {
                    // Global is static and shared with the other tests, so the rule is cleared
                    // even when an assert fails.
                    Global.compareItem.CheckSN = "";
                }
            }
        }

        [Fact]
        public void StateAndRangeChecks_FailWithTheirMessage()
        {
            using (new DeviceStand(Pvid))
            using (FrmMain frm = OpenOnDevice())
            {
                // Each check gets a failing device value and must leave its own message last: SIM
                // state 0, ADC 5000, and an RFCAL list whose first field is 0, which is reported
                // as GSM.
                SetDevice("SIM", "0");
                Click(frm, "BtnReadSIM_Click");
                Assert.Equal("SIM state error: 0", LastMessage(frm).SubItems[1].Text);
                SetDevice("ADC", "5000");
                Click(frm, "BtnCheckADC_Click");
                Assert.StartsWith("ADC check fail: 5000", LastMessage(frm).SubItems[1].Text);
                SetDevice("RFCAL", "0,1,1,1,1");
                Click(frm, "BtnRFCheck_Click");
                Assert.Equal("RF check fail: GSM", LastMessage(frm).SubItems[1].Text);
                // A passing ADC value is stored in data under ADC.
                SetDevice("ADC", "3800");
                Click(frm, "BtnCheckADC_Click");
                Assert.Equal("3800", Get<Dictionary<string, string>>(frm, "data")["ADC"]);
            }
        }

        [Fact]
        public void ModeButtons_SetAndReadTheDeviceMode()
        {
            using (new DeviceStand(Pvid))
            using (FrmMain frm = OpenOnDevice())
            {
                // Each mode button is checked by reading back the device key it writes. Product
                // mode sets MODE to 1, which the read-mode button shows as Production.
                Click(frm, "Button_productmode_Click");
                Assert.Equal("1", Device("MODE"));
                Click(frm, "Button_readmode_Click");
                Assert.Equal("Production", Get<TextBox>(frm, "txtResult").Text);
                Click(frm, "Button_noproductmode_Click");
                Assert.Equal("0", Device("MODE"));
                Click(frm, "Button_lock_Click");
                // Locking writes the configured LockPnCode to LOCKPN; unlocking writes 0.
                Assert.Equal(Global.funcTestCfg.LockPnCode, Device("LOCKPN"));
                Click(frm, "Button_unlock_Click");
                Assert.Equal("0", Device("LOCKPN"));
                Click(frm, "Button_openate_Click");
                // Checking ATE after opening it must record FAIL in data under CHECKATE; closing
                // it sets ATE back to 0.
                Click(frm, "Button_checkate_Click");
                Assert.Equal("FAIL", Get<Dictionary<string, string>>(frm, "data")["CHECKATE"]);
                Click(frm, "Button_closeate_Click");
                Assert.Equal("0", Device("ATE"));
                Click(frm, "BtnLinuxUSB_Click");
                Assert.Equal("LINUX", Device("USBMODE"));
                // Restart is only clicked and not checked; the reset after it must record PASS.
                Click(frm, "Button_restart_Click");
                Click(frm, "Button_reset_Click");
                Assert.Equal("PASS", Get<Dictionary<string, string>>(frm, "data")["RESET"]);
            }
        }

        [Fact]
        public void WithoutToolControlPass_ButtonIsRefused()
        {
            using (new DeviceStand(Pvid))
            using (FrmMain frm = OpenOnDevice(false))
            {
                // Without the grant, txtSN stays empty and the refusal is the last message.
                Click(frm, "BtnReadSN_Click");
                Assert.Equal("", Get<TextBox>(frm, "txtSN").Text);
                Assert.StartsWith("Tool control verification failed", LastMessage(frm).SubItems[1].Text);
            }
        }

        [Fact]
        public void CompareRule_ExactPrefixOrRange_SeparatedBySemicolons()
        {
            // A plain semicolon separates alternatives too.
            Assert.True(Global.CheckCompareItem("NT_CP_V1.0.3", "NT_CP_V1.0.2;NT_CP_V1.0.3"));
            Assert.True(Global.CheckCompareItem("89852000000000000011", "898520*"));
            // A 20-character value ending in F passes the 19-character range, so the test expects
            // no digit-only or same-length requirement.
            Assert.True(Global.CheckCompareItem("8985200000000000001F", "8985200000000000000:8985200000000000009"));
            // Neither alternative matches, because the sixth digit is 1: the value fails both the
            // range and the 898520 prefix.
            Assert.False(Global.CheckCompareItem("8985210000000000001F", "8985200000000000000:8985200000000000009；898520*"));
            // An empty value fails even a plain rule.
            Assert.False(Global.CheckCompareItem("", "X"));
        }
    }
}
