/*
 * Handles station work outside the module's AT commands alone: a 2.4G WIFI signal test, the
 * online-upgrade menu item and two Mono-only helpers. ReadWIFIStrenth reads SSID and key from the
 * module through service and measures strength either from the local wireless adapter or through
 * the module. It stores the result in m_iStrength, the text boxes and data["WIFIRSSI"], then
 * reports through AddToList. On Mono, OnLoad polls the port lookup in place of USB events, and
 * RaiseDataReceived polls an open SerialPort to raise its DataReceived event.
 */
using System;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NativeWifi;
using NLog;
using Notion.ProductionTools;
using Notion.ProductionTools.AllEnum;
using Notion.ProductionTools.upgrade;

namespace FuncTestTools
{
    /// <summary>
    /// 工位上模块 AT 口以外的设备: 2.4G WIFI 强度 (本机网卡), 在线升级, 按键日志串口的数据事件
    /// </summary>
    public partial class FrmMain : Form
    {
        #region 2.4G WIFI 强度
        /// <summary>
        /// 2.4G WIFI 强度 (5G 的 Read5GWIFIStrenth 的 2.4G 版): 读 SSID, 扫描信号最多 10 次
        /// (WIFIStrenthNewRule 为 YES 时用本机网卡 NativeWifi, RSSI 折算为 0..100, 否则由模块测),
        /// 读不到时经 netsh 重启一次本机网卡 WLAN4; 不小于门限 Check_SSID_Hold 为通过
        /// </summary>
        private bool ReadWIFIStrenth(ref string msg)
        {
            // Results are reset first, so a failed read leaves zero and empty values rather than
            // those of the previous module.
            m_ssid = "";
            m_iStrength = 0;
            txtSSIDNAME.Text = txtWIFIStrenth.Text = txtWIFIholdvalue.Text = "";
            string m = "";
            if (!service.ReadSSID(ref m_ssid, ref m) || !service.ReadWIFIKEY(ref m_wifikey, ref m))
            {
                msg = Global.language.msgLan.ReadSSIDFail + ": " + m;
                AddToList(msg, MsgType.Fail);
                return false;
            }
            txtSSIDNAME.Text = m_ssid;
            int strength = 0;
            bool wlanRestarted = false;
            // Zero means no reading: the loop stops at the first nonzero strength or after 10
            // attempts, each followed by a 500 ms pause.
            for (int times = 0; times < 10 && strength == 0; times++)
            {
                if ("YES".Equals(Global.appConfig.WIFIStrenthNewRule))
                {
                    foreach (WlanClient.WlanInterface wlanIface in new WlanClient().Interfaces)
                    {
                        foreach (Wlan.WlanBssEntry network in wlanIface.GetNetworkBssList())
                        {
                            // Only the first SSIDLength bytes of the SSID buffer form the name.
                            string ssid = Encoding.UTF8.GetString(network.dot11Ssid.SSID, 0, (int)network.dot11Ssid.SSIDLength);
                            if (ssid == m_ssid)
                            {
                                Global.logger.Log(LogLevel.Info, "SSID：" + m_ssid + ";RSSI：" + network.rssi);
                                // Maps RSSI to 0..100: -70 gives (-70 + 100) * 2 = 60, above -50
                                // gives 100, below -100 gives 0; exactly -100 also gives 0 and so
                                // counts as no reading. If several entries match, the last one
                                // wins.
                                strength = network.rssi > -50 ? 100 : network.rssi < -100 ? 0 : (network.rssi + 100) * 2;
                            }
                        }
                    }
                }
                else
                {
                    service.ReadWifiStrength(false, m_ssid, m_wifikey, ref strength, ref m);
                }
                Thread.Sleep(500);
                // The adapter is restarted at most once, after the first attempt that reads zero.
                if (strength == 0 && !wlanRestarted)
                {
                    Global.logger.Log(LogLevel.Info, Execute("netsh interface set interface WLAN4 disabled", 1));
                    Thread.Sleep(500);
                    Global.logger.Log(LogLevel.Info, Execute("netsh interface set interface WLAN4 enabled", 1));
                    Thread.Sleep(500);
                    wlanRestarted = true;
                }
            }
            int hold = Global.compareItem.GetCheckWIFI_Hold(false);
            m_iStrength = strength;
            txtWIFIStrenth.Text = strength.ToString();
            txtWIFIholdvalue.Text = hold.ToString();
            data["WIFIRSSI"] = strength.ToString();
            // A zero strength fails even when hold is 0 or below.
            bool re = strength != 0 && strength >= hold;
            // With zero strength only the read-failure text is reported, without the numbers.
            string text = strength == 0 ? Global.language.msgLan.ReadWifiStrengthFail
                : (re ? "Check WIFI RSSI Successful!  Strength:" : "Check WIFI RSSI Failed!  Strength:") + strength + " Hold:" + hold;
            if (!re || string.IsNullOrEmpty(msg))
                msg = text;   // 成功时保留一键测试已有的结果文字
            Global.logger.Log(LogLevel.Info, text);
            AddToList(text, re ? MsgType.Pass : MsgType.Fail);
            return re;
        }
        #endregion

        #region 在线升级
        /// <summary>
        /// 在线升级: 从设置 UpgradeAddress (网址或共享文件夹) 取比本工具新的版本
        /// </summary>
        private void 在线升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string msg = "";
            // An absent UpgradeAddress setting is passed as an empty string; Update's message is
            // shown whether it succeeds or not.
            bool re = Upgrade.Update(SystemConfig.GetConfigData("UpgradeAddress", string.Empty), toolVersion, ref msg);
            AddToList(msg, re ? MsgType.Pass : MsgType.Fail);
        }
        #endregion

        #region USB 插拔
        /// <summary>
        /// 启动后在 Mono 上跟随 USB 插拔: Mono 没有 WMI, USB 事件 (USBEventHandler) 不会来; 改为每半秒看模块口
        /// 是否在注册表 SERIALCOMM 中 (Global.GetSystemPortName), 有变化时像插拔事件一样交给 SetComStatusByPVid
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Type.GetType("Mono.Runtime") is non-null only on Mono, so on .NET this returns right
            // after base.OnLoad.
            if (Type.GetType("Mono.Runtime") == null)
                return;
            Thread follow = new Thread(() =>
            {
                string pvid = "";
                bool present = Global.GetSystemPortName(Global.typeHolder.PvidList, ref pvid).Length > 0;
                // last keeps the most recent ID seen, because on removal now comes back empty
                // while the removal still needs an ID.
                string last = pvid;
                while (!IsDisposed)
                {
                    Thread.Sleep(500);
                    string now = "";
                    bool cur;
                    try
                    {
                        cur = Global.GetSystemPortName(Global.typeHolder.PvidList, ref now).Length > 0;
                    }
                    catch (Exception)
                    {
                        continue;   // 另一进程正在改注册表 (键被删或正在写): 下次再看
                    }
                    // Acts only on a change since the last poll that BIsInserted does not already
                    // show, and only while the form has a live handle; after plugging in, cur is
                    // true, present false and BIsInserted false, so the new ID is passed.
                    if (cur != present && !IsDisposed && IsHandleCreated && cur != BIsInserted)
                        SetComStatusByPVid(cur ? now : last);
                    // present follows every poll, so a change skipped above is not retried on the
                    // next one.
                    present = cur;
                    if (cur)
                        last = now;
                }
            });
            follow.IsBackground = true;
            follow.Start();
        }
        #endregion

        #region 串口数据事件
        /// <summary>
        /// Mono 的 SerialPort 不发 DataReceived 事件 (Windows 由驱动发): 在 Mono 上端口打开期间, 有数据时代为发出
        /// </summary>
        private static void RaiseDataReceived(SerialPort port)
        {
            // Does nothing on .NET.
            if (Type.GetType("Mono.Runtime") == null)
                return;
            // Reflection fetches SerialPort's non-public
            // OnDataReceived(SerialDataReceivedEventArgs) and the non-public
            // SerialDataReceivedEventArgs(SerialData) constructor once, outside the loop.
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(SerialDataReceivedEventArgs) }, null);
            ConstructorInfo args = typeof(SerialDataReceivedEventArgs).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(SerialData) }, null);
            Thread pump = new Thread(() =>
            {
                try
                {
                    // Every 50 ms with unread bytes raises one Chars event, so a handler that
                    // leaves bytes unread gets the event again on the next poll; any exception,
                    // such as one from a port closed mid-poll, ends the thread.
                    while (port.IsOpen)
                    {
                        if (port.BytesToRead > 0)
                            raise.Invoke(port, new[] { args.Invoke(new object[] { SerialData.Chars }) });
                        Thread.Sleep(50);
                    }
                }
                catch (Exception)
                {
                    // 端口已关
                }
            });
            pump.IsBackground = true;
            pump.Start();
        }
        #endregion
    }
}
