using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FuncTestTools;
using Notion.ProductionTools;
using Notion.ProductionTools.Service;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 003_FuncTestTools: FrmMain as Program.Main builds it, single-item jobs on the device stand-in
    /// </summary>
    public class FuncTestTests
    {
        private const string Pvid = "VID_05C6&PID_9091";

        /// <summary>
        /// Global 按 Program.Main 初始化, 建窗体并显示 (Load), 等到模块串口已连接; 工具管控由测试自己放行
        /// </summary>
        private static FrmMain OpenOnDevice(bool controlPass = true)
        {
            typeof(FrmMain).Assembly.GetType("FuncTestTools.Program").GetMethod("InitGlobal").Invoke(null, null);
            Global.ControlPass = false;
            FrmMain frm = new FrmMain("test");
            frm.Show();
            Assert.True(WaitUntil(() => frm.BIsInserted), "module port not found");
            // 连接线程的最后一步: 模块版本不属授权客户, 管控校验不通过
            Assert.True(WaitUntil(() => Get<ListView>(frm, "lvwMsg").Items.Count > 0 && LastMessage(frm).SubItems[1].Text == "Tool control verification failed!"),
                string.Join(" | ", Messages(frm)));
            Global.ControlPass = controlPass;
            return frm;
        }

        private static bool WaitUntil(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end; Thread.Sleep(50))
            {
                Application.DoEvents();
                if (done())
                    return true;
            }
            return false;
        }

        private static T Get<T>(FrmMain frm, string name)
        {
            return (T)typeof(FrmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        /// <summary>
        /// 点按钮: 调用设计器接上的处理方法
        /// </summary>
        private static void Click(FrmMain frm, string handler)
        {
            typeof(FrmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        private static IEnumerable<string> Messages(FrmMain frm)
        {
            foreach (ListViewItem item in Get<ListView>(frm, "lvwMsg").Items)
                yield return item.SubItems[1].Text;
        }

        private static ListViewItem LastMessage(FrmMain frm)
        {
            ListView list = Get<ListView>(frm, "lvwMsg");
            return list.Items[list.Items.Count - 1];
        }

        private static string Device(string key)
        {
            string value = "", msg = "";
            Assert.True(new PlatService(Global.platformType).QueryAT(key, ref value, ref msg), msg);
            return value;
        }

        private static void SetDevice(string key, string value)
        {
            string msg = "";
            Assert.True(new PlatService(Global.platformType).SetAT(key, value, ref msg), msg);
        }

        [Fact]
        public void ReadButtons_ShowDeviceValues_AndRecordThem()
        {
            using (new DeviceStand(Pvid))
            using (FrmMain frm = OpenOnDevice())
            {
                SetDevice("SN", "NTSN0001");
                Click(frm, "BtnReadSN_Click");
                Assert.Equal("NTSN0001", Get<TextBox>(frm, "txtSN").Text);
                Assert.Equal("NTSN0001", Get<Dictionary<string, string>>(frm, "data")["SN"]);
                Click(frm, "BtnReadCPVer_Click");
                Assert.Equal(Device("CPVER").Split(',')[0], Get<TextBox>(frm, "txtCPVer").Text);
                Click(frm, "BtnShortCode_Click");
                Assert.Equal(Device("SHORTCODE"), Get<TextBox>(frm, "txtShortCode").Text);
                Click(frm, "BtnReadIMEI_Click");
                Assert.Equal(Device("IMEI"), Get<TextBox>(frm, "txtIMEI").Text);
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
                    object[] args = { msg };
                    Assert.False((bool)readSN.Invoke(frm, args));
                    Assert.Contains("SN check error", (string)args[0]);
                    Assert.Equal(Color.Red, LastMessage(frm).ForeColor);
                }
                finally
                {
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
                SetDevice("SIM", "0");
                Click(frm, "BtnReadSIM_Click");
                Assert.Equal("SIM state error: 0", LastMessage(frm).SubItems[1].Text);
                SetDevice("ADC", "5000");
                Click(frm, "BtnCheckADC_Click");
                Assert.StartsWith("ADC check fail: 5000", LastMessage(frm).SubItems[1].Text);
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
                Click(frm, "Button_productmode_Click");
                Assert.Equal("1", Device("MODE"));
                Click(frm, "Button_readmode_Click");
                Assert.Equal("Production", Get<TextBox>(frm, "txtResult").Text);
                Click(frm, "Button_noproductmode_Click");
                Assert.Equal("0", Device("MODE"));
                Click(frm, "Button_lock_Click");
                Assert.Equal(Global.funcTestCfg.LockPnCode, Device("LOCKPN"));
                Click(frm, "Button_unlock_Click");
                Assert.Equal("0", Device("LOCKPN"));
            }
        }

        [Fact]
        public void WithoutToolControlPass_ButtonIsRefused()
        {
            using (new DeviceStand(Pvid))
            using (FrmMain frm = OpenOnDevice(false))
            {
                Click(frm, "BtnReadSN_Click");
                Assert.Equal("", Get<TextBox>(frm, "txtSN").Text);
                Assert.StartsWith("Tool control verification failed", LastMessage(frm).SubItems[1].Text);
            }
        }
    }
}
