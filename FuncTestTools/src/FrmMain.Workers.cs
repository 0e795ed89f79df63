/*
 * Implements each single test item as a thin wrapper over service, so the item buttons and the
 * one-key test share one path. ReadValue clears the field and text box, calls a ReadDelegate,
 * shows the value and stores it in data under its key, compares it with a rule when one is set,
 * and logs a pass or fail line. ReadState adds the rule that the value must be "1", and DoAction
 * records PASS or FAIL for commands that return no value. A few items, such as RFCheck, CheckADC
 * and the lock commands, call service directly and keep their own result fields. Each returns true
 * on pass, and most leave the reason for a failure in msg.
 */
using System;
using System.Windows.Forms;
using NLog;
using Notion.ProductionTools;
using Notion.ProductionTools.AllEnum;

namespace FuncTestTools
{
    /// <summary>
    /// 单项测试 (一键测试也调用): 清空, service 读取, 显示, 记入 data, 比对, 记录
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// This is the shape shared by the service read methods: the value comes back in value and
        /// any message in msg, and the return says whether the read worked.
        /// </summary>
        private delegate bool ReadDelegate(ref string value, ref string msg);

        #region 通用
        /// <summary>
        /// 读一项: 清空 field 与 box, 读取, 显示, data[key], 与 rule 比对 (rule 为空不比对)
        /// </summary>
        private bool ReadValue(string key, TextBox box, ref string field, ReadDelegate read, string rule, ref string msg)
        {
            // Field and box are emptied before the read, so a stale value from the last device
            // never stays on screen.
            field = "";
            if (box != null)
                box.Text = "";
            string value = "";
            string text = "";
            // read gets its own message slot, text, so the caller's msg is changed only by the
            // rules below.
            bool re = read(ref value, ref text);
            field = value;
            if (box != null)
                box.Text = value;
            // data gets the value even when the read or the compare fails.
            data[key] = value;
            // A pass with no message from service is logged as key:value, for example "SN:"
            // followed by the value read.
            if (re && string.IsNullOrEmpty(text))
                text = key + ":" + value;
            // If CheckCompareItem rejects the value, the text becomes "SN check error, read:...
            // required:..." and the pass turns into a fail; an empty rule skips the compare.
            if (re && !string.IsNullOrEmpty(rule) && !Global.CheckCompareItem(value, rule))
            {
                text = string.Format("{0} check error, read:{1} required:{2}", key, value, rule);
                re = false;
            }
            // 失败时 msg 为原因; 成功时只在 msg 为空 (单项按钮) 时填入, 不改一键测试已有的结果文字
            if (!re || string.IsNullOrEmpty(msg))
                msg = text;
            AddToList(text, re ? MsgType.Pass : MsgType.Fail);
            return re;
        }

        /// <summary>
        /// 读一个状态: 读取成功且为 "1" 为通过
        /// </summary>
        private bool ReadState(string key, TextBox box, ref string field, ReadDelegate read, ref string msg)
        {
            // A failed read has already been logged by ReadValue, so this returns without adding a
            // second line.
            if (!ReadValue(key, box, ref field, read, "", ref msg))
                return false;
            // By now the read has logged a pass; a value other than "1", for example "0", adds
            // "SIM state error: 0" as a fail and replaces msg.
            if (field != "1")
            {
                msg = string.Format("{0} state error: {1}", key, field);
                AddToList(msg, MsgType.Fail);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 一个动作: 成功记 PASS, 失败记 FAIL
        /// </summary>
        private bool DoAction(string key, CallDelegate action, ref string msg)
        {
            // action writes its own msg, which is logged as it is and becomes the caller's result
            // text.
            bool re = action(ref msg);
            data[key] = re ? "PASS" : "FAIL";
            AddToList(msg, re ? MsgType.Pass : MsgType.Fail);
            return re;
        }

        /// <summary>
        /// 记录一条消息 (一键测试中多为失败信息)
        /// </summary>
        public void AddToList(string text)
        {
            // The single-argument overload always logs at Fail level.
            AddToList(text, MsgType.Fail);
        }
        #endregion

        #region 号码
        /// <summary>
        /// Each number item pairs a key, its text box and m_ field, a service reader and a
        /// compareItem rule.
        /// </summary>
        private bool ReadSN(ref string msg) { return ReadValue("SN", txtSN, ref m_sn, service.ReadSN, Global.compareItem.CheckSN, ref msg); }
        private bool ReadPCBASN(ref string msg) { return ReadValue("PCBASN", txtPCBASN, ref m_pcbasn, service.ReadPCBASN, Global.compareItem.CheckPCBASN, ref msg); }
        private bool ReadWIFIMAC(ref string msg) { return ReadValue("WIFIMAC", txtWIFIMAC, ref m_wifimac, service.ReadWIFIMAC, Global.compareItem.CheckWifiMAC, ref msg); }
        private bool ReadSSID(ref string msg) { return ReadValue("SSID", txtSSID, ref m_ssid, service.ReadSSID, Global.compareItem.CheckSSID, ref msg); }
        private bool ReadWIFIKEY(ref string msg) { return ReadValue("WIFIKEY", txtWIFIKEY, ref m_wifikey, service.ReadWIFIKEY, Global.compareItem.CheckWifiKey, ref msg); }
        private bool ReadVCardID(ref string msg) { return ReadValue("VICCID", txtVirtualID, ref m_virCardID, service.ReadVCARDID, Global.compareItem.CheckVICCID, ref msg); }
        /// <summary>
        /// From here on the items carry no rule, so any read that succeeds passes.
        /// </summary>
        private bool ReadBrLanIP(ref string msg) { return ReadValue("BRLANIP", txtBrlanIP, ref m_brlanip, service.ReadBrLanIP, "", ref msg); }
        private bool ReadNal(ref string msg) { return ReadValue("NAL", txtNal, ref m_nal, service.ReadNal, "", ref msg); }
        private bool ReadDeviceModel(ref string msg) { return ReadValue("DeviceModel", txtDeviceModel, ref m_deviceModel, service.ReadDeviceModel, "", ref msg); }
        private bool ReadCustomerCode(ref string msg) { return ReadValue("CustomerCode", txtCustomer, ref m_customerCode, service.ReadCustomerCode, "", ref msg); }
        private bool ReadShortCode(ref string msg) { return ReadValue("ShortCode", txtShortCode, ref m_shortCode, service.ReadShortCode, "", ref msg); }

        /// <summary>
        /// 虚拟卡 ICCID 不得与实体卡或 eSIM 的 ICCID 相同
        /// </summary>
        private bool CheckICCIDSame(ref string msg)
        {
            // When no virtual ID has been read there is nothing to compare, so the check passes.
            if (string.IsNullOrEmpty(m_virCardID))
                return true;
            // Compares against the physical card ICCID and three eSIM ICCIDs as the fields hold
            // them, so those reads must run before this check; empty or null entries never match a
            // non-empty ID.
            foreach (string iccid in new[] { m_iccid, m_esim, m_esim2, m_esim3 })
            {
                if (m_virCardID.Equals(iccid))
                {
                    msg = "VICCID is the same as ICCID: " + iccid;
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 频段与射频
        private bool ReadBAND(ref string msg) { return ReadValue("BAND", txtBAND, ref m_band, service.ReadBAND, Global.compareItem.CheckBand, ref msg); }
        private bool ReadBANDLte(ref string msg) { return ReadValue("BANDLte", txtBANDLte, ref m_bandLte, service.ReadBANDLte, Global.compareItem.CheckBandLte, ref msg); }
        /// <summary>
        /// BANKS is compared with funcTestCfg.Banks2Pass rather than with a compareItem rule.
        /// </summary>
        private bool ReadBANKS(ref string msg) { return ReadValue("BANKS", txtBANKS, ref m_banks, service.ReadBANKS, Global.funcTestCfg.Banks2Pass, ref msg); }

        /// <summary>
        /// RF 参数检查: 启用的各制式 (rfCheckConfig) 须已校准 ("1")
        /// </summary>
        private bool RFCheck(ref string msg)
        {
            // All five results and their boxes are cleared first, so a failed read shows nothing
            // old.
            m_gsm = m_td = m_lte = m_wcdma = m_nr = "";
            txtRFG.Text = txtRFT.Text = txtRFL.Text = txtRFW.Text = txtRNR.Text = "";
            bool re = service.ReadRFCheck(ref m_gsm, ref m_td, ref m_lte, ref m_wcdma, ref m_nr, ref msg);
            txtRFG.Text = m_gsm;
            txtRFT.Text = m_td;
            txtRFL.Text = m_lte;
            txtRFW.Text = m_wcdma;
            txtRNR.Text = m_nr;
            // When the read fails, msg keeps service's reason and no system is checked.
            if (re)
            {
                string fail = "";
                // Only enabled systems must read "1"; with GSM and LTE enabled and neither at "1",
                // the message is "RF check fail: GSM LTE".
                if (Global.rfCheckConfig.Gsm && m_gsm != "1") fail += " GSM";
                if (Global.rfCheckConfig.Td && m_td != "1") fail += " TD";
                if (Global.rfCheckConfig.Lte && m_lte != "1") fail += " LTE";
                if (Global.rfCheckConfig.Wcdma && m_wcdma != "1") fail += " WCDMA";
                if (Global.rfCheckConfig.NR && m_nr != "1") fail += " NR";
                re = fail.Length == 0;
                msg = re ? "RF check pass" : "RF check fail:" + fail;
            }
            // Unlike ReadValue, this stores PASS or FAIL in data, not the raw values.
            data["RFCHECK"] = re ? "PASS" : "FAIL";
            AddToList(msg, re ? MsgType.Pass : MsgType.Fail);
            return re;
        }
        #endregion

        #region 状态
        private bool ReadSIM(ref string msg) { return ReadState("SIM", txtSIM, ref m_sim, service.ReadSIM, ref msg); }
        private bool ReadSD(ref string msg) { return ReadState("SD", txtSD, ref m_sd, service.ReadSD, ref msg); }
        private bool ReadWIFI(ref string msg) { return ReadState("WIFI", txtWIFI, ref m_wifi, service.ReadWIFI, ref msg); }
        private bool Read5GWIFI(ref string msg) { return ReadState("WIFI5G", txt5GWIFI, ref m_wifi5g, service.Read5GWIFI, ref msg); }
        private bool ReadCharger(ref string msg) { return ReadState("CHARGER", txtCharger, ref m_charger, service.ReadCharger, ref msg); }
        private bool CheckWIFICAL(ref string msg) { return ReadState("WIFICAL", txt_wifical, ref wificaltate, service.CheckWIFICAL, ref msg); }

        /// <summary>
        /// TYPEA, NETWORK1803 and BT have no text box; the state is read into a local and dropped
        /// after the "1" check.
        /// </summary>
        private bool CheckTypeA(ref string msg)
        {
            string state = "";
            return ReadState("TYPEA", null, ref state, service.CheckTypeA, ref msg);
        }

        private bool NetworkTest1803(ref string msg)
        {
            string state = "";
            return ReadState("NETWORK1803", null, ref state, service.NetworkTest1803, ref msg);
        }

        private bool BTCheck(ref string msg)
        {
            string state = "";
            return ReadState("BT", null, ref state, service.BTCheck, ref msg);
        }

        /// <summary>
        /// These commands have no value to show, so only PASS or FAIL goes into data.
        /// </summary>
        private bool BTClose(ref string msg) { return DoAction("BTCLOSE", service.BTClose, ref msg); }
        private bool OpenWIFICAL(ref string msg) { return DoAction("OPENWIFICAL", service.OpenWIFICAL, ref msg); }

        /// <summary>
        /// 电池电量 (门限 compareItem.CheckBatteryPower_Hold 在 service 中比较)
        /// </summary>
        private bool CheckBatteryPower(ref string msg)
        {
            string power = "";
            // The power reading itself is not kept; only the pass or fail from service counts.
            bool re = service.CheckBatteryPower(ref power, ref msg);
            m_batterycheckresult = re ? "PASS" : "FAIL";
            data["BATTERYRESULT"] = m_batterycheckresult;
            AddToList(msg, re ? MsgType.Pass : MsgType.Fail);
            return re;
        }

        /// <summary>
        /// ADC 值须在 funcTestCfg.ADCmin 与 ADCmax 之间
        /// </summary>
        private bool CheckADC(ref string msg)
        {
            // The raw ADC text goes to m_adc and data first, with no rule.
            if (!ReadValue("ADC", null, ref m_adc, service.CheckADC, "", ref msg))
                return false;
            int adc, min, max;
            // Bounds are inclusive and all three values must parse as integers: with ADCmin "100"
            // and ADCmax "900", 900 passes and 901 fails, and a blank min or max fails every
            // reading.
            if (!int.TryParse(m_adc, out adc) || !int.TryParse(Global.funcTestCfg.ADCmin, out min) || !int.TryParse(Global.funcTestCfg.ADCmax, out max)
                || adc < min || adc > max)
            {
                msg = string.Format("ADC check fail: {0} not in [{1},{2}]", m_adc, Global.funcTestCfg.ADCmin, Global.funcTestCfg.ADCmax);
                AddToList(msg, MsgType.Fail);
                return false;
            }
            return true;
        }
        #endregion

        #region 锁网, ATE, 模式, 重启
        private bool LockPn(ref string msg)
        {
            // The lock code comes from funcTestCfg.LockPnCode.
            bool re = service.LockPn(Global.funcTestCfg.LockPnCode, ref msg);
            m_lockpn = re ? "PASS" : "FAIL";
            data["LOCKPN"] = m_lockpn;
            AddToList(msg, re ? MsgType.Pass : MsgType.Fail);
            return re;
        }

        private bool UnLockPn(ref string msg)
        {
            bool re = service.UnLockPn(ref msg);
            m_unlockpn = re ? "PASS" : "FAIL";
            data["UNLOCKPN"] = m_unlockpn;
            AddToList(msg, re ? MsgType.Pass : MsgType.Fail);
            return re;
        }

        /// <summary>
        /// Reads the lock state into m_islockpn with no rule, so any read that succeeds passes.
        /// </summary>
        private bool ReadLockPn(ref string msg) { return ReadValue("READLOCKPN", null, ref m_islockpn, service.ReadLockPn, "", ref msg); }
        private bool OpenATE(ref string msg) { return DoAction("OPENATE", service.OpenATE, ref msg); }

        private bool CloseATE(ref string msg)
        {
            bool re = DoAction("CLOSEATE", service.CloseATE, ref msg);
            // m_closeatestate uses SUCCESS rather than PASS, while data still gets PASS or FAIL
            // from DoAction.
            m_closeatestate = re ? "SUCCESS" : "FAIL";
            return re;
        }

        private bool SetProductMode(ref string msg) { return DoAction("PRODUCTION", service.SetProductMode, ref msg); }
        private bool SetNonProductMode(ref string msg) { return DoAction("NONPRODUCTION", service.SetNonProductMode, ref msg); }
        private bool Restart(ref string msg) { return DoAction("RESTART", service.Restart, ref msg); }
        private bool Reset(ref string msg) { return DoAction("RESET", service.Reset, ref msg); }

        private bool ReadMode(ref string msg)
        {
            ProductionModeType mode = ProductionModeType.INVALID;
            bool re = service.ReadMode(ref mode, ref msg);
            // data and the result panel get the mode even when the read fails, in which case it
            // stays INVALID.
            data["MODE"] = mode.ToString();
            ShowResult(mode.ToString());
            AddToList(msg, re ? MsgType.Pass : MsgType.Fail);
            // The mode line is logged as Info after the pass line.
            if (re)
                AddToList("mode:" + mode, MsgType.Info);
            return re;
        }

        /// <summary>
        /// 切换到网口模式
        /// </summary>
        private bool SetNetworkport(ref string msg) { return service.SetNetworkport(ref msg); }
        #endregion
    }
}
