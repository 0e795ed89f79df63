/*
 * Writes factory identity values to a device under test and verifies each one by reading it back.
 * Each Functest_Write* helper defined here checks its input, stores it in the shared data
 * dictionary, sends it through service, logs the reply, calls the matching Read* method that fills
 * an m_* field, and compares that field with what was sent, returning false with an error at the
 * first failing step. OnekeyWrite_SMT chains these helpers from the scanned value m_ScanValue,
 * while OnekeyWrite_Access and WriteScreenInfo chain them from the per-IMEI record dicIMEI.
 * Functest_onekeywritenum wraps a one-key write with SIM, flight-mode and product-mode calls and
 * start/end logging. The reset helpers send a reset and then count down on the UI thread,
 * optionally waiting for the device to come back.
 */
using Notion.ProductionTools;
using Notion.ProductionTools.AllEnum;
using Notion.ProductionTools.Components;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NLog;
using System.Management;

namespace FuncTestTools
{
	public partial class FrmMain : Form
	{
        /// <summary>
        /// 写入SN
        /// </summary>
        private bool Functest_WriteSN(string sn, ref string msg)
        {
            // Empty input is rejected before anything is recorded or sent, so data["SN"] is left
            // as it was on this path.
            if (string.IsNullOrEmpty(sn))
            {
                AddToList("SN is null or empty.", MsgType.Error);
                return false;
            }
            // SN_Length is optional; when set it must parse as an integer (Convert.ToInt32 throws
            // otherwise) and the SN length must match it exactly, e.g. a setting of 16 rejects a
            // 15-character SN.
            if (!string.IsNullOrEmpty(Global.writeNumCfg.SN_Length))
            {
                int len = Convert.ToInt32(Global.writeNumCfg.SN_Length);
                if (sn.Length != len)
                {
                    AddToList($"SN length is not equal configure, require {len}", MsgType.Error);
                    return false;
                }
            }
            // Upper-casing comes before recording and writing, so the value sent, the value stored
            // in data and the value compared with the read-back are identical; the later Equals is
            // case-sensitive, so the device must report the SN in upper case as well.
            sn = sn.ToUpper();
            // Recorded before the write, so the test record holds the attempted SN even when the
            // write or the read-back check fails.
            data["SN"] = sn;
            if (!service.WriteSN(sn, ref msg))
            {
                AddToList(msg, MsgType.Error);
                return false;
            }
            AddToList(msg, MsgType.Info);
            // ReadSN refreshes m_sn from the device; if the read fails this method returns false
            // without adding a mismatch message of its own.
            if (!ReadSN(ref msg))
            {
                return false;
            }
            if (!sn.Equals(m_sn))
            {
                AddToList(Global.language.msgLan.WriteAndReadNotEquals + "【SN】", MsgType.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 写入NAL
        /// </summary>
        private bool Functest_WriteNAL(string nal, ref string msg)
        {
            // Same record, write, read back and compare sequence as Functest_WriteSN, but with no
            // length check and no case change, so the NAL is sent and compared exactly as given.
            if (string.IsNullOrEmpty(nal))
            {
                AddToList("NAL is null or empty.", MsgType.Error);
                return false;
            }
            data["NAL"] = nal;
            if (!service.WriteNal(nal, ref msg))
            {
                AddToList(msg, MsgType.Error);
                return false;
            }
            AddToList(msg, MsgType.Info);
            if (!ReadNal(ref msg))
            {
                return false;
            }
            // m_nal is the value ReadNal just fetched; any difference, including letter case,
            // counts as a mismatch.
            if (!nal.Equals(m_nal))
            {
                AddToList(Global.language.msgLan.WriteAndReadNotEquals + "【NAL】", MsgType.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 写入DeviceModel
        /// </summary>
        private bool Functest_WriteDeviceModel(string deviceModel, ref string msg)
        {
            // Follows the same write-then-verify pattern; the device model is sent and compared
            // unchanged.
            if (string.IsNullOrEmpty(deviceModel))
            {
                AddToList("DeviceModel is null or empty.", MsgType.Error);
                return false;
            }
            data["DeviceModel"] = deviceModel;
            if (!service.WriteDeviceModel(deviceModel, ref msg))
            {
                AddToList(msg, MsgType.Error);
                return false;
            }
            AddToList(msg, MsgType.Info);
            if (!ReadDeviceModel(ref msg))
            {
                return false;
            }
            if (!deviceModel.Equals(m_deviceModel))
            {
                AddToList(Global.language.msgLan.WriteAndReadNotEquals + "【DeviceModel】", MsgType.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 写入CustomerCode
        /// </summary>
        private bool Functest_WriteCustomerCode(string customerCode, ref string msg)
        {
            // Follows the same write-then-verify pattern; the customer code is sent and compared
            // unchanged.
            if (string.IsNullOrEmpty(customerCode))
            {
                AddToList("CustomerCode is null or empty.", MsgType.Error);
                return false;
            }
            data["CustomerCode"] = customerCode;
            if (!service.WriteCustomerCode(customerCode, ref msg))
            {
                AddToList(msg, MsgType.Error);
                return false;
            }
            AddToList(msg, MsgType.Info);
            if (!ReadCustomerCode(ref msg))
            {
                return false;
            }
            if (!customerCode.Equals(m_customerCode))
            {
                AddToList(Global.language.msgLan.WriteAndReadNotEquals + "【CustomerCode】", MsgType.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 写入ShortCode
        /// </summary>
        private bool Functest_WriteShortCode(string shortCode, ref string msg)
        {
            // Follows the same write-then-verify pattern; the short code is sent and compared
            // unchanged.
            if (string.IsNullOrEmpty(shortCode))
            {
                AddToList("ShortCode is null or empty.", MsgType.Error);
                return false;
            }
            data["ShortCode"] = shortCode;
            if (!service.WriteShortCode(shortCode, ref msg))
            {
                AddToList(msg, MsgType.Error);
                return false;
            }
            AddToList(msg, MsgType.Info);
            if (!ReadShortCode(ref msg))
            {
                return false;
            }
            if (!shortCode.Equals(m_shortCode))
            {
                AddToList(Global.language.msgLan.WriteAndReadNotEquals + "【ShortCode】", MsgType.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 写入VCARDID
        /// </summary>
        private bool Functest_WriteVCARDID(string viccid, ref string msg)
        {
            if (string.IsNullOrEmpty(viccid))
            {
                AddToList("VCardID is null or empty.", MsgType.Error);
                return false;
            }
            // Upper-cased before recording, so data["VICCID"] and the comparison with m_virCardID
            // both use the upper-case form.
            viccid = viccid.ToUpper();
            data["VICCID"] = viccid;
            // The extra true argument is passed straight through to service.WriteVCARDID; the
            // service's reply text comes back in msg and is logged either way.
            if (!service.WriteVCARDID(viccid, ref msg,true))
            {
                AddToList(msg, MsgType.Error);
                return false;
            }
            AddToList(msg, MsgType.Info);
            if (!ReadVCardID(ref msg))
            {
                return false;
            }
            if (!viccid.Equals(m_virCardID))
            {
                AddToList(Global.language.msgLan.WriteAndReadNotEquals + "【虚拟卡号】", MsgType.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 写入PCBASN
        /// </summary>
        private bool Functest_WritePCBASN(string pcbasn, ref string msg)
        {
            if (string.IsNullOrEmpty(pcbasn))
            {
                AddToList("pcbasn is null or empty.", MsgType.Error);
                return false;
            }
            // Upper-cased first so the sent value and the read-back comparison with m_pcbasn agree
            // on case.
            pcbasn = pcbasn.ToUpper();
            data["PCBASN"] = pcbasn;
            if (!service.WritePCBASN(pcbasn, ref msg))
            {
                AddToList(msg, MsgType.Error);
                return false;
            }
            AddToList(msg, MsgType.Info);
            if (!ReadPCBASN(ref msg))
            {
                return false;
            }
            if (!pcbasn.Equals(m_pcbasn))
            {
                AddToList(Global.language.msgLan.WriteAndReadNotEquals + "【PCBASN】", MsgType.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 写入BrLanIP
        /// </summary>
        private bool Functest_WriteBrLanIP(string lanip, ref string msg)
        {
            if (string.IsNullOrEmpty(lanip))
            {
                AddToList("br-lan IP is null or empty.", MsgType.Error);
                return false;
            }
            // The address is upper-cased and recorded before the write, so data["BRLANIP"] holds
            // this form even if the service later changes lanip.
            lanip = lanip.ToUpper();
            data["BRLANIP"] = lanip;//带入测试记录数据库
            // lanip is passed by ref, so the service can replace it; the comparison with m_brlanip
            // below uses that possibly updated value, not the one stored in data.
            if (!service.WriteBrLanIP(ref lanip, ref msg))
            {
                AddToList(msg, MsgType.Error);
                return false;
            }
            AddToList(msg, MsgType.Info);
            if (!ReadBrLanIP(ref msg))
            {
                return false;
            }
            if (!lanip.Equals(m_brlanip))
            {
                AddToList("br-lan IP 读写不一致!【br-lan IP】", MsgType.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 写入IMEI
        /// </summary>
        private bool Functest_WriteIMEI(string imei, ref string msg)
        {
            if (string.IsNullOrEmpty(imei))
            {
                AddToList("imei is null or empty.", MsgType.Error);
                return false;
            }
            imei = imei.ToUpper();
            // Before anything is recorded or sent, the IMEI must pass Global.CheckCompareItem
            // against the configured CheckIMEI; a failure here leaves the device untouched.
            if (!Global.CheckCompareItem(imei,Global.compareItem.CheckIMEI))
            {
                AddToList("imei is not equals chackIMEI.", MsgType.Error);
                return false;
            }
            data["IMEI"] = imei;
            if (!service.WriteIMEI(imei, ref msg))
            {
                AddToList(msg, MsgType.Error);
                return false;
            }
            AddToList(msg, MsgType.Info);
            if (!ReadIMEI(ref msg))
            {
                return false;
            }
            // The read-back is judged with the same CheckCompareItem rule instead of plain Equals,
            // so its matching rule, whatever it is, also applies to verification.
            if (!Global.CheckCompareItem(imei, m_imei))
            {
                AddToList(Global.language.msgLan.WriteAndReadNotEquals + "【IMEI】", MsgType.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查用sql或xml查询出来的mac是否一致
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <returns></returns>
        private bool CheckRAW_MAC(string val1, string val2)
        {
            // Returns false when either side is null or empty, so two missing MACs never count as
            // equal.
            if (string.IsNullOrEmpty(val1) || string.IsNullOrEmpty(val2))
            {
                return false;
            }
            // Colons, dashes and surrounding spaces are removed before comparing, e.g.
            // "AA:BB:CC:DD:EE:FF" and "AA-BB-CC-DD-EE-FF" both become "AABBCCDDEEFF"; the
            // comparison stays case-sensitive.
            val1 = val1.Replace(":", "").Replace("-", "").Trim();
            val2 = val2.Replace(":", "").Replace("-", "").Trim();
            return val1.Equals(val2);
        }
        /// <summary>
        /// Writes the SMT-station set from the scanned value m_ScanValue: PCBASN first, then
        /// optionally the SN and the 2.4G and 5G Wi-Fi MACs, each enabled by a combinedworkstation
        /// flag and stopping at the first failure.
        /// </summary>
        private bool OnekeyWrite_SMT()
        {
            Global.logger.Log(NLog.LogLevel.Info, "---------------SMT  begin------------------------");
            string msg = "";
            if (!Functest_WritePCBASN(m_ScanValue, ref msg))
            {
                return false;
            }
            if (Global.combinedworkstation.CW_W_SN_After_W_PCBASN_SMT == true)
            {
                // The SN reuses the very same scanned string as the PCBASN.
                if (!Functest_WriteSN (m_ScanValue,ref msg))
                {
                    return false;
                }
            }
            // A MAC has 12 hex characters, so subLen is how many trailing characters of the scan
            // must follow the configured prefix; e.g. a 6-character prefix gives subLen 6, and the
            // scan must be at least that long or Substring throws.
            int subLen = 12 - Global.combinedworkstation.cw_defaut_mac_prefix_smt.Length;
            if (Global.combinedworkstation.CW_W_WIFIMAC_After_W_PCBASN_SMT == true)
            {
                string scanValue = m_ScanValue;
                // With a 6-character prefix and a 16-character scan this takes Substring(10, 6),
                // the last six characters, and appends them to the prefix.
                string mac = Global.combinedworkstation.cw_defaut_mac_prefix_smt + scanValue.Substring(scanValue.Length - subLen, subLen);

                if (!Functest_WriteWIFIMAC(mac, ref msg))
                {
                    return false;
                }
            }
            if (Global.combinedworkstation.CW_W_5GWIFIMAC_After_W_PCBASN_SMT == true)
            {
                string scanValue = m_ScanValue;
                // Built exactly like the 2.4G MAC, so both bands receive the same MAC string.
                string mac5g = Global.combinedworkstation.cw_defaut_mac_prefix_smt + scanValue.Substring(scanValue.Length - subLen, subLen);
                if (!Functest_Write5GWIFIMAC(mac5g, ref msg))
                {
                    return false;
                }
            }
            Global.logger.Log(NLog.LogLevel.Info, "---------------SMT  end------------------------");
            return true;
        }
        /// <summary>
        /// ACCESS工位一键写号
        /// </summary>
        private bool OnekeyWrite_Access()
        {
            // Writes the ACCESS-station set from dicIMEI, the record looked up for this IMEI:
            // optional MACs, SN, screen info, PCBASN, virtual card ID and br-lan IP, with the IMEI
            // itself written last.
            Global.logger.Log(NLog.LogLevel.Info, "---------------ACCESS  begin------------------------");
            string msg = "";
            // The Dictionary indexer throws KeyNotFoundException if the record has no IMEI entry,
            // unlike the ContainsKey checks used for the optional fields below.
            string imei = dicIMEI["IMEI"];
            if (string.IsNullOrEmpty(imei) || imei.Length < 14)
            {
                AddToList("imei length < 14", MsgType.Error);
                return false;
            }
            // A 14-digit IMEI gets its check digit appended so a full 15-digit IMEI is written and
            // used in the messages below; longer values pass through unchanged.
            if (imei.Length == 14)
            {
                imei = imei + Global.GetIMEICheckDigit(imei);
            }
            // imeiInfo refers to the same dictionary object as dicIMEI, not a copy.
            Dictionary<string, string> imeiInfo = dicIMEI;
            // When a field's flag is on, its key is required: a missing key fails the whole write
            // rather than being skipped.
            if (Global.combinedworkstation.CW_W_WIFIMAC_FromDB_After_W_IMEI_ACCESS == true)
            {
                if (imeiInfo != null && imeiInfo.ContainsKey("WIFI_MAC"))
                {
                    if (!Functest_WriteWIFIMAC(imeiInfo["WIFI_MAC"], ref msg))
                    {
                        return false;
                    }
                }
                else
                {
                    AddToList("No query IMEI:" + imei + " records exist in the file [WIFI_MAC]", MsgType.Error);
                    return false;
                }
            }
            if (Global.combinedworkstation.CW_W_5GMAC_FromDB_After_W_IMEI_ACCESS == true)
            {
                if (imeiInfo != null && imeiInfo.ContainsKey("5G_MAC"))
                {
                    // The 5G_MAC key is still required when the flag is on, but the value is
                    // written only in dual-band Wi-Fi mode; otherwise this step passes without
                    // writing.
                    if (Global.sshConfig.wifiMode == WIFIModeType.Dual)
                    {
                        if (!Functest_Write5GWIFIMAC(imeiInfo["5G_MAC"], ref msg))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    AddToList("No query IMEI:" + imei + " records exist in the file [5G_MAC]", MsgType.Error);
                    return false;
                }
            }
            if (Global.combinedworkstation.CW_W_SN_FromDB_After_W_IMEI_ACCESS == true)
            {
                if (imeiInfo != null && imeiInfo.ContainsKey("SN"))
                {
                    if (!Functest_WriteSN(imeiInfo["SN"], ref msg))
                    {
                        return false;
                    }
                }
                else
                {
                    AddToList("No query IMEI:" + imei + " records exist in the file [SN]", MsgType.Error);
                    return false;
                }
            }
            // Screen-related fields (NAL, device model, customer code, short code) are written
            // only outside joint test mode.
            if (!Global.jointConfig.JointTestMode)
            {
                if(!WriteScreenInfo(imeiInfo,imei,ref msg))
                {
                    return false;
                }
            }
            if (Global.combinedworkstation.CW_W_PCBASN_After_W_IMEI_ACCESS == true)
            {
                // PCBASN is the configured prefix, the date as yyMMdd (yyyyMMdd minus its first
                // two characters) and the IMEI's last eight digits; e.g. a 4-character prefix
                // gives 4 + 6 + 8 = 18 characters.
                string pcbasn = Global.combinedworkstation.PCBASNPrefix + DateTime.Now.ToString("yyyyMMdd").Substring(2) + imei.Substring(imei.Length - 8);
                // On Square only the first 16 characters are kept, so in the 18-character example
                // the last two IMEI digits are dropped.
                if (Global.platformType == PlatformType.Square && pcbasn.Length > 16)
                {
                    pcbasn = pcbasn.Substring(0, 16);
                }
                if (!Functest_WritePCBASN(pcbasn, ref msg))
                {
                    return false;
                }
            }
            if (Global.combinedworkstation.CW_W_VICCID_FromDB_After_W_IMEI_ACCESS == true)
            {
                if (imeiInfo != null && imeiInfo.ContainsKey("VICCID"))
                {
                    if (!Functest_WriteVCARDID(imeiInfo["VICCID"], ref msg))
                    {
                        return false;
                    }
                }
                else
                {
                    AddToList("No query IMEI:" + imei + " records exist in the file [VICCID]", MsgType.Error);
                    return false;
                }
            }
            // On the Stream platform the br-lan IP is taken from the record's PCBASN entry, and
            // the indexer throws if that key is absent.
            if (Global.platformType == PlatformType.Stream)
            {
                string iPStr = dicIMEI["PCBASN"];
                if (!Functest_WriteBrLanIP(iPStr, ref msg))
                {
                    return false;
                }
            }
          
            // The IMEI is written after every other item, so a failure earlier in the chain leaves
            // the IMEI unwritten.
            if (!Functest_WriteIMEI(imei, ref msg))
            {
                return false;
            }
            Global.logger.Log(NLog.LogLevel.Info, "---------------ACCESS  end------------------------");

            return true;
        }

        /// <summary>
        /// 一键读写
        /// </summary>
        private bool Functest_onekeywritenum()
        {
            // isOK starts true and is replaced by the one-key result or set false by the catch;
            // early returns inside the try still run the finally block, so the end marker is
            // always logged.
            bool isOK = true;
            try
            {
                string msg = "";
                // The SIM switch is turned off first only on Verisilicon and only when an eSIM
                // check is enabled for the one-key read.
                if ((Global.oneKeyRead.check_ESIM_Onekey || Global.oneKeyRead.check_ESIM2_Onekey || Global.oneKeyRead.check_ESIM3_Onekey) && Global.platformType == PlatformType.Verisilicon)
                {
                    service.OffchangeSIM(ref msg);
                }
                Global.logger.Log(NLog.LogLevel.Info, "--------------- 一键写号begin ------------------------");
                this.pBox.Image = Resource.normal;
                Close1826APPOWERIND(ref msg);  //NB2一键写号添加飞行模式关掉关掉模式
                // An optional IMEI read runs before any write; its failure aborts the whole
                // one-key write.
                if (Global.combinedworkstation.CW_RIMEI_Before_Onekey_W && !ReadIMEI(ref msg))
                {
                    return false;
                }
                // The result of the CFUN(0) call is not checked, so the sequence continues
                // whatever it returns.
                service.CFUN(0, ref msg);//当工序流程中一键写号在其它工序之前时开飞行模式至关闭状态
                if (Global.combinedworkstation.CW_PROD1_Before_Onekey_W)
                {
                    // Product mode is entered only when configured; its reply is logged only on
                    // success and a failure does not stop the write.
                    if (service.SetProductMode(ref msg))
                    {
                        AddToList(msg, MsgType.Info);
                    }
                }
                // The final isOK comes from Functest_OnekeyWrite; the optional switch back to
                // non-product mode afterwards does not change it.
                isOK = Functest_OnekeyWrite();
                if (Global.combinedworkstation.CW_PROD0_After_Onekey_W)
                {
                    if (service.SetNonProductMode(ref msg))
                    {
                        AddToList(msg, MsgType.Info);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above turns into a false result with its stack
                // trace logged and its message shown in the list.
                isOK = false;
                Global.logger.Log(NLog.LogLevel.Error, ex.StackTrace);
                AddToList(ex.Message,MsgType.Error);
            }
            finally
            {
                Global.logger.Log(NLog.LogLevel.Info, "--------------- 一键写号end ------------------------");
            }
            return isOK;
        }


        /// <summary>
        /// Matches the shape of the bool-returning helpers here that take ref string msg, such as
        /// Reset_afterOneKey and ResetAfterOnekey.
        /// </summary>
        private delegate bool CallDelegate(ref string msg);

        /// <summary>
        /// Its parameters match how AddToList is called, a text and a MsgType.
        /// </summary>
        delegate void SetStatusMethod(string text, MsgType type);



        /// <summary>
        /// Runs on the UI thread through Invoke, so the caller is blocked for the whole countdown;
        /// e.g. time 5 shows 5, 4, 3, 2, 1 one second apart, then marks the one-key test as passed.
        /// </summary>
        private void CountDownReset(int time)
        {
            this.Invoke(new EventHandler(delegate {
                isNeedClear = false;
                this.lblresetTimes.Visible = true;
                for (int i = time; i > 0; i--)
                {
                    this.lblresetTimes.Text = i.ToString();
                    // DoEvents lets the label repaint while Thread.Sleep holds the UI thread for
                    // each second.
                    Application.DoEvents();
                    Thread.Sleep(1000);
                }
                this.lblresetTimes.Visible = false;
                this.pBox_onekey.Image = Global.languageType == LanguageType.chinese ? Resource.succ_cn : Resource.succ_en;
                txt_Onekey.Text = Global.language.msgLan.OnekeyTestSucc;
                AddToList(Global.language.msgLan.OnekeyTestSucc, MsgType.Info);
            }));
        }
        /// <summary>
        /// Like CountDownReset, but after the countdown it waits up to 60 more seconds for the
        /// device to return and shows success or failure depending on whether it did.
        /// </summary>
        private void CountDownReset2(int time)
        {
            //平台切换
            this.Invoke(new EventHandler(delegate {
                isNeedClear = false;
                this.lblresetTimes.Visible = true;
                for (int i = time; i > 0; i--)
                {
                    this.lblresetTimes.Text = i.ToString();
                    Application.DoEvents();
                    Thread.Sleep(1000);
                }
                int waitTime = 60;
                // On the listed platforms the device is treated as back when m_bconnected becomes
                // true; on every other platform the BIsInserted flag is watched instead.
                if (Global.platformType == PlatformType.Roche || Global.platformType == PlatformType.QCOM9x07 || Global.platformType == PlatformType.QCOM9x07v2
                    || Global.platformType == PlatformType.EC616v2 || Global.platformType == PlatformType.ASR581x_2 || Global.platformType == PlatformType.Verisilicon2 ||
                    Global.platformType == PlatformType.Stream ||Global.platformType == PlatformType.Callisto)
                {

                    // The loop only polls the flag once a second while DoEvents processes pending
                    // window messages; after 60 polls it gives up, so the total wait is at most
                    // time + 60 seconds.
                    while (!m_bconnected && waitTime > 0)
                    {
                        waitTime--;
                        this.lblresetTimes.Text = "继续等待中..." + waitTime.ToString();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                    }
                    this.lblresetTimes.Visible = false;
                    if (m_bconnected)
                    {
                        this.pBox_onekey.Image = Global.languageType == LanguageType.chinese ? Resource.succ_cn : Resource.succ_en;
                        txt_Onekey.Text = Global.language.msgLan.OnekeyTestSucc;
                        AddToList(Global.language.msgLan.OnekeyTestSucc, MsgType.Info);

                    }
                    else
                    {
                        this.pBox_onekey.Image = Global.languageType == LanguageType.chinese ? Resource.fail_cn : Resource.fail_en;
                        txt_Onekey.Text = "一键测试失败!";
                        AddToList("恢复出厂重启失败！", MsgType.Error);
                    }
                }
                else{
                    // Same 60-second polling as above, but on BIsInserted.
                    while (!BIsInserted && waitTime > 0)
                    {
                        waitTime--;
                        this.lblresetTimes.Text = "继续等待中..." + waitTime.ToString();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                    }
                    this.lblresetTimes.Visible = false;
                    if (BIsInserted)
                    {
                        this.pBox_onekey.Image = Global.languageType == LanguageType.chinese ? Resource.succ_cn : Resource.succ_en;
                        txt_Onekey.Text = Global.language.msgLan.OnekeyTestSucc;
                        AddToList(Global.language.msgLan.OnekeyTestSucc, MsgType.Info);
                    }
                    else
                    {
                        this.pBox_onekey.Image = Global.languageType == LanguageType.chinese ? Resource.fail_cn : Resource.fail_en;
                        txt_Onekey.Text = "一键测试失败!";
                        AddToList("恢复出厂重启失败！", MsgType.Error);
                    }
                }
            }));
        }
        /// <summary>
        /// Sends the reset and then either counts down or reports success at once; the return value
        /// reflects only whether the reset command succeeded, while the outcome of any wait is
        /// shown in the UI.
        /// </summary>
        private bool Reset_afterOneKey(ref string msg)
        {
            isNeedClear = false;
            AddToList(Global.language.msgLan.Reseting, MsgType.Warning);
            // swltch1 stays false through the reset and is set back to true only on the branch
            // with no wait time.
            swltch1 = false;
            if (!service.Reset(ref msg))
            {
                AddToList(msg, MsgType.Error);
                return false;
            }
            this.picture_netstate.Image = Resource.redLed; //设置名红灯
            // The wait time comes from the combinedworkstation configuration; zero or less skips
            // the countdown entirely.
            int waitTime = Global.combinedworkstation.GetResetWaitTime();
            if (waitTime > 0)
            {
                this.pBox_onekey.Image = Global.languageType == LanguageType.chinese ? Resource.going_cn : Resource.going_en;
                // CW_WaitReset_UntilSucess chooses the countdown that also waits for the device to
                // reconnect or be detected again.
                if (Global.combinedworkstation.CW_WaitReset_UntilSucess)
                {
                    CountDownReset2(waitTime);

                }
                else
                {
                    CountDownReset(waitTime);
                }
            }
            else
            {
                AddToList(Global.language.msgLan.OnekeyTestSucc, MsgType.Info);
                this.picture_netstate.Image = Resource.redLed; //设置名红灯
                swltch1 = true;
            }
            return true;
        }
        /// <summary>
        /// Resets only when CW_Reset_After_FuncTest is set; otherwise it returns true without
        /// touching the device.
        /// </summary>
        private bool ResetAfterOnekey(ref string msg)
        {

            if (Global.combinedworkstation.CW_Reset_After_FuncTest)
            {
                if (!this.Reset_afterOneKey(ref msg))
                    return false;
                // Runs after Reset_afterOneKey and its countdown have set isNeedClear to false, so
                // this assignment decides the final value.
                if (Global.combinedworkstation.CW_ClearUI_After_FuncTestReset)
                {
                    isNeedClear = true;
                }
            }
            return true;
        }
        ///<summary>
        ///功能项查询IMEI对应的文件
        /// </summary>
        private bool WriteScreenInfo(Dictionary<string, string> imeiData, string imei, ref string msg)
        {
            // Each enabled item must have its key in imeiData, spelled as in these checks (for
            // example "Nal"); items are written in the order NAL, device model, customer code,
            // short code, and the first failure stops the rest.
            if (Global.combinedworkstation.Write_NAL_FromDB)
            {
                if (imeiData != null && imeiData.ContainsKey("Nal"))
                {
                    if (!Functest_WriteNAL(imeiData["Nal"], ref msg))
                    {
                        return false;
                    }
                }

                else
                {
                    AddToList("No query IMEI:" + imei + " records exist in the file [Nal]", MsgType.Error);
                    return false;
                }
            }
            if (Global.combinedworkstation.Write_DeviceModel_FromDB)
            {
                if (imeiData != null && imeiData.ContainsKey("DeviceModel"))
                {
                    if (!Functest_WriteDeviceModel(imeiData["DeviceModel"], ref msg))
                    {
                        return false;
                    }
                }

                else
                {
                    AddToList("No query IMEI:" + imei + " records exist in the file [DeviceModel]", MsgType.Error);
                    return false;
                }
            }
            if (Global.combinedworkstation.Write_CustomerCode_FromDB)
            {
                if (imeiData != null && imeiData.ContainsKey("CustomerCode"))
                {
                    if (!Functest_WriteCustomerCode(imeiData["CustomerCode"], ref msg))
                    {
                        return false;
                    }
                }

                else
                {
                    AddToList("No query IMEI:" + imei + " records exist in the file [CustomerCode]", MsgType.Error);
                    return false;
                }
            }
            if (Global.combinedworkstation.Write_ShortCode_FromDB)
            {
                if (imeiData != null && imeiData.ContainsKey("ShortCode"))
                {
                    if (!Functest_WriteShortCode(imeiData["ShortCode"], ref msg))
                    {
                        return false;
                    }
                }

                else
                {
                    AddToList("No query IMEI:" + imei + " records exist in the file [ShortCode]", MsgType.Error);
                    return false;
                }
            }
           // Also reached when no item is enabled, in which case nothing is written.
           return true;
        }
      
    }
}
