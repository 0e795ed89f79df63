/*
 * Runs the one-key functional test on a connected device as one long sequence of steps. Each step
 * is switched on by a flag in Global.oneKeyRead or by a setting in Global.funcTestCfg, and a few
 * steps run on every pass. Steps run in a fixed order, and the first one that returns false ends
 * the run. msg is passed by ref through every step. Values read from the device are kept in form
 * fields such as m_imei, m_sn, m_iccid and m_esim, then checked against the database row returned
 * by the pre-test step and against each other. Any exception also ends the run as a failure.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.NetworkInformation;

using NLog;
using NLog.Config;
using NLog.Targets;

using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using static Notion.ProductionTools.Components.InitialPlatform;

namespace FuncTestTools
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Returns true only when every enabled step passes. On failure, msg holds the text that
        /// the failing step or this method wrote. On success, it holds the text left by the last
        /// step that set it.
        /// </summary>
        private bool OnekeyFuncTest(ref string msg)
        {
            try
            {
                // The ICCID fields are cleared before any step runs, so the duplicate checks
                // further down compare only values read in this run. A card that is not read stays
                // "", and the IsNullOrEmpty guards then skip it.
                m_iccid = "";
                m_esim = "";
                m_esim2 = "";
                m_esim3 = "";
                // Stays null unless PreOnekeytestProcess fills it through ref. It holds the
                // database record for the scanned unit, looked up below by keys such as "IMEI",
                // "SN", "VICCID", "WIFI_MAC", "5G_MAC" and "5G_SSID".
                Dictionary<string, string> line = null;
                // The pre-test step must pass before any device check runs. If it fails, the run
                // ends with whatever msg it set.
                if (!PreOnekeytestProcess(ref line, ref msg))
                    return false;

                // The address, USB, user-mode and both UART checks run on every pass whatever the
                // flags say, in this order. Cal_WIFIPower runs between the USB and user-mode
                // checks when its flag is set.
                if (!Check_ip(ref msg))
                    return false;
                if (!CheckUSB(ref msg))
                    return false;

                if (Global.oneKeyRead.W_WIFIPower_Onekey)
                    if (!Cal_WIFIPower(ref msg))
                        return false;

                if (!ConfirmUsermode(ref msg))
                    return false;

                if (!CheckUART1(ref msg))
                    return false;
                if (!CheckUART2(ref msg))
                    return false;

                // Flag-guarded steps written with && use short-circuit evaluation, so the read is
                // not called at all when its flag is false.
                if (Global.oneKeyRead.ChipID && !ReadChipID(ref msg))
                    return false;

                if (Global.oneKeyRead.VCardID)
                {
                    // The virtual card ID is read, then compared with the record's VICCID when a
                    // record exists, and finally rejected if it is empty or malformed.
                    if (!ReadVCardID(ref msg))
                        return false;

                    if (line != null)
                    {
                        // Fails when the record has no VICCID key or its value differs from
                        // m_virCardID. A missing key shows as "" on the DB side. Only the list is
                        // written here, so msg keeps what ReadVCardID left.
                        if (!line.ContainsKey("VICCID") || !line["VICCID"].Equals(m_virCardID))
                        {
                            AddToList(string.Format("Check from DB VICCID Fail: Read:{0},DB:{1}", m_virCardID, line.ContainsKey("VICCID") ? line["VICCID"] : ""));
                            return false;
                        }
                    }

                    // This check runs even when there is no database record. A read that returned
                    // nothing, or text containing "????" such as "8986????1234", still fails.
                    if (String.IsNullOrEmpty(m_virCardID) || m_virCardID.IndexOf("????") != -1)
                    {
                        AddToList(string.Format("VICCID value：{0}", m_virCardID));
                        return false;
                    }
                }

                // CheckSlic takes no msg, so a failure here leaves msg as the previous step set
                // it.
                if (!CheckSlic())
                    return false;

                if (Global.oneKeyRead.ReadMMI && !CheckMMI(ref msg))
                    return false;

                if (Global.oneKeyRead.CpVer && !ReadCPVer(ref msg))
                    return false;
                if (Global.oneKeyRead.ApVer && !ReadAPVer(ref msg))
                    return false;

                if (Global.oneKeyRead.ReadCPVerOwn)
                    if (!ReadVerOwn(ref msg))
                        return false;

                if (Global.oneKeyRead.imei)
                {
                    // When the IMEI read fails, this method adds the read's msg to the list
                    // itself. The plain return-false steps above do not call AddToList here.
                    if (!ReadIMEI(ref msg))
                    {
                        AddToList(msg);
                        return false;
                    }
                    // Cross-check. When the operator scanned the SN, the IMEI read from the device
                    // must equal the record's IMEI. A missing key counts as a mismatch.
                    if ("SN".Equals(Global.funcTestCfg.Check_Scan_Type))
                    {
                        if (!line.ContainsKey("IMEI") || !m_imei.Equals(line["IMEI"]))
                        {
                            msg = string.Format("Check from DB IMEI Fail: Read:{0},DB:{1}", m_imei, line.ContainsKey("IMEI") ? line["IMEI"] : "");
                            AddToList(msg);
                            return false;
                        }
                    }
                }

                if (Global.oneKeyRead.sn)
                {
                    if (!ReadSN(ref msg))
                        return false;

                    // Mirror of the IMEI check. When the IMEI was scanned, the device SN is
                    // compared with the record, but only when Check_SN_FromDB is exactly "YES".
                    if ("IMEI".Equals(Global.funcTestCfg.Check_Scan_Type))
                    {
                        if ("YES".Equals(Global.funcTestCfg.Check_SN_FromDB))
                        {
                            if (!line.ContainsKey("SN") || !m_sn.Equals(line["SN"]))
                            {
                                msg = string.Format("Check from DB SN Fail: Read:{0},DB:{1}", m_sn, line.ContainsKey("SN") ? line["SN"] : "");
                                AddToList(msg);
                                return false;
                            }
                        }
                    }
                }

                // In joint test mode or on the 气密性测试台 platform, the PCBA SN is not read from the
                // device. The text box just shows the m_pcbasn value the form already holds.
                if (Global.jointConfig.JointTestMode || Global.platformType == PlatformType.气密性测试台)
                {
                    txtPCBASN.Text = m_pcbasn;
                }
                else
                {
                    if (Global.oneKeyRead.pcbasn && !ReadPCBASN(ref msg))
                        return false;
                }

                // The band, LTE band and banks reads are separate steps with separate flags, and
                // they run in this order.
                if (Global.oneKeyRead.R_Band_Onekey && !ReadBAND(ref msg))
                    return false;
                if (Global.oneKeyRead.R_BandLte_Onekey && !ReadBANDLte(ref msg))
                    return false;
                if (Global.oneKeyRead.R_Banks_Onekey && !ReadBANKS(ref msg))
                    return false;

                if (Global.oneKeyRead.R_SD_Onekey && !ReadSD(ref msg))
                    return false;

                if (Global.oneKeyRead.R_Charger_Onekey)
                    if (!ReadCharger(ref msg))
                        return false;

                if (Global.oneKeyRead.LedTest_Onekey)
                {
                    // bDebug is fixed at false here, so both camera variants always run in their
                    // non-debug mode.
                    bool bDebug = false;
                    // Three LED paths exist. With CameraCheckled "YES", a camera check runs:
                    // either the AI variant when CheckledOnOnly is "YES", or the colour-difference
                    // variant otherwise. Any other value uses LedOn.
                    if ("YES".Equals(Global.funcTestCfg.CameraCheckled))
                    {
                        if ("YES".Equals(Global.funcTestCfg.CheckledOnOnly))
                        {
                            // The final true argument is passed only on the CheckledOnOnly path.
                            if (!LedOnekeyTestCameraAI(ref msg, bDebug, true))
                                return false;
                        }
                        else
                        {
                            // Threshold rule: a missing or empty ColorDiffThreshold keeps the
                            // default 20, and "35" gives 35. int.Parse throws on non-numeric text,
                            // which reaches the catch below and ends the run with the parse error
                            // as msg.
                            string strTh = SystemConfig.GetConfigData("ColorDiffThreshold", string.Empty, true);
                            int th = 20;
                            if (strTh.Length > 0)
                                th = int.Parse(strTh);
                            if (!LedOnekeyTestCamera(ref msg, th, bDebug))
                                return false;
                        }
                    }
                    else
                    {
                        if (!LedOn(ref msg))
                            return false;
                    }
                }

                if (Global.oneKeyRead.Keytest_Onekey)
                {
                    // Only the exact value "YES" selects AutoTestKey. Any other value, including
                    // an empty one, falls back to KeyTest.
                    string autoTestKey = SystemConfig.GetConfigData("AutoTestKey", String.Empty, true);

                    if ("YES".Equals(autoTestKey))
                    {
                        if (!AutoTestKey(ref msg))
                            return false;
                    }
                    else
                    {
                        if (!KeyTest(ref msg))
                            return false;
                    }
                }
                // The RF check and the RSSI check have separate flags, and RFCheck runs first when
                // both are set.
                if (Global.oneKeyRead.RFCheck_Onekey)
                    if (!RFCheck(ref msg))
                        return false;
                if (Global.oneKeyRead.RFRSSI_Onekey)
                    if (!RSSICheck(ref msg))
                        return false;
                if(Global.oneKeyRead.g5wifimac)
                {
                    // A failed 5G MAC read is added to the list here before returning.
                    if (!Read5GWIFIMAC(ref msg))
                    {
                        AddToList(msg);
                        return false;
                    }
                    // The device MAC is compared through Global.CheckCompareMAC rather than string
                    // equality. The check applies whenever the scan type is "SN" or "IMEI", with
                    // no extra config switch. A missing "5G_MAC" key fails.
                    if (("SN".Equals(Global.funcTestCfg.Check_Scan_Type) || "IMEI".Equals(Global.funcTestCfg.Check_Scan_Type)) &&
                        (!line.ContainsKey("5G_MAC") || !Global.CheckCompareMAC(m_wifimac5g, line["5G_MAC"])))
                    {
                        AddToList(string.Format("Check from DB 5G_MAC Fail: Read:{0},DB:{1}", m_wifimac5g, line.ContainsKey("5G_MAC") ? line["5G_MAC"] : ""));
                        return false;
                    }
                }

                if (Global.oneKeyRead.R_5GSSID_Onekey)
                {
                    if (!Read5GSSID(ref msg))
                    {
                        AddToList(msg);
                        return false;
                    }
                    // Unlike the MAC, the 5G SSID comparison also needs Check_SSID_FromDB to be
                    // "YES". Both the scan type and that switch must match, and the strings are
                    // compared exactly with Equals.
                    if (("SN".Equals(Global.funcTestCfg.Check_Scan_Type) || "IMEI".Equals(Global.funcTestCfg.Check_Scan_Type)) && 
                        "YES".Equals(Global.funcTestCfg.Check_SSID_FromDB) && 
                        (!line.ContainsKey("5G_SSID") || !line["5G_SSID"].Equals(m_ssid5g)))
                    {
                        AddToList(string.Format("Check from DB 5G_SSID Fail: Read:{0},DB:{1}", m_ssid5g, line.ContainsKey("5G_SSID") ? line["5G_SSID"] : ""));
                        return false;
                    }
                }

                if (Global.oneKeyRead.R_5GWIFIKEY_Onekey)
                {
                    if (!Read5GWIFIKEY(ref msg))
                    {
                        AddToList(msg);
                        return false;
                    }
                    // Same rule as the 5G SSID, but gated by Check_WIFIKEY_FromDB and checked
                    // against the record's "5G_WIFI_KEY".
                    if (("SN".Equals(Global.funcTestCfg.Check_Scan_Type) || "IMEI".Equals(Global.funcTestCfg.Check_Scan_Type)) &&
                        "YES".Equals(Global.funcTestCfg.Check_WIFIKEY_FromDB) && (!line.ContainsKey("5G_WIFI_KEY") || !line["5G_WIFI_KEY"].Equals(m_wifikey5g)))
                    {
                        AddToList(string.Format("Check from DB 5G_WIFI_KEY Fail: Read:{0},DB:{1}", m_wifikey5g, line.ContainsKey("5G_WIFI_KEY") ? line["5G_WIFI_KEY"] : ""));
                        return false;
                    }
                }

                if (Global.oneKeyRead.R_5GWIFI_Strength_Onekey)
                    if (!Read5GWIFIStrenth(ref msg))
                        return false;
                // LockPn runs before ReadLockPn, which the region marks as verifying the lock.
                // Swapping them would verify before locking.
                if (Global.oneKeyRead.LockPn_Onekey)
                    if (!LockPn(ref msg))
                        return false;

                #region PN for verifying Lock success
                if (Global.oneKeyRead.R_LockPn_Onekey)
                    if (!ReadLockPn(ref msg))
                        return false;
                #endregion

                // CloseATE runs before CheckATE when both flags are set, so the check sees the
                // state left by the close.
                if (Global.oneKeyRead.CloseATE_Onekey)
                    if (!CloseATE(ref msg))
                        return false;

                if (Global.oneKeyRead.CheckATE_Onekey)
                    if (!CheckATE(ref msg))
                        return false;
                // Each setter here runs before its matching read: SetSinagleMode before
                // ReadSinagle, and SetCalBanks before ReadCalResult.
                if (Global.oneKeyRead.Sinagle_Onekey)
                    if (!SetSinagleMode(ref msg))
                        return false;
                if (Global.oneKeyRead.R_Sinagle_Onekey)
                    if (!ReadSinagle(ref msg))
                        return false;
                if (Global.oneKeyRead.CalBanks_Onekey)
                    if (!SetCalBanks(ref msg))
                        return false;
                if (Global.oneKeyRead.R_CalBanks_Onekey)
                    if (!ReadCalResult(ref msg))
                        return false;
                if (Global.oneKeyRead.ReadRSSI_Onekey)
                    if (!ReadRSSI(ref msg))
                        return false;

                if (Global.oneKeyRead.BTCheck)
                {
                    // BTClose runs only after BTCheck passes. A failed BTCheck returns at once,
                    // without calling BTClose.
                    if (BTCheck(ref msg))
                    {
                        if (!BTClose(ref msg))
                            return false;
                    }
                    else
                    {
                        return false;
                    }
                }

                if (Global.oneKeyRead.ChargingCurrnet_Onekey)
                    if (!ElectricityTest(ref msg))
                        return false;

                if (Global.oneKeyRead.R_WIFI_Onekey && !ReadWIFI(ref msg))
                    return false;

                if (Global.oneKeyRead.R_5GWIFI_Onekey)
                    if (!Read5GWIFI(ref msg))
                        return false;
                // When both the non-production and production flags are on, SetProductMode runs
                // after SetNonProductMode, and ReadMode follows both.
                if (Global.oneKeyRead.NonProduction_Onekey)
                    if (!SetNonProductMode(ref msg))
                        return false;
                if (Global.oneKeyRead.Production_Onekey)
                    if (!SetProductMode(ref msg))
                        return false;
                if (Global.oneKeyRead.R_Mode_Onekey)
                    if (!ReadMode(ref msg))
                        return false;

                if (Global.oneKeyRead.OledTest_Onekey)
                    if (!OledOn(ref msg))
                        return false;

                if (Global.oneKeyRead.checkBattery_Onekey)
                    if (!CheckBatteryPower(ref msg))
                        return false;

                // The success text is chosen here, before the SIM, ICCID, Wi-Fi and remaining
                // steps. The "going" text is used only when CombinWorkstations is "YES",
                // CW_Reset_After_FuncTest is set and the scan type is not "SMT". Later steps take
                // msg by ref and may replace it.
                if ("YES".Equals(Global.appConfig.CombinWorkstations) &&
                    Global.combinedworkstation.CW_Reset_After_FuncTest &&
                    !"SMT".Equals(Global.funcTestCfg.Check_Scan_Type))
                    msg = Global.language.msgLan.OnekeyTestGoing;
                else
                    msg = Global.language.msgLan.OnekeyTestSucc;

                // With TestOrder "YES" and a unit that is not PS09, Check_ESIM runs before
                // ReadSIM. For PS09 this branch only reads the SIM, and the PS09 ICCID checks
                // follow in the block after it.
                if (Global.funcTestCfg.TestOrder == "YES")
                {
                    if (!Global.oneKeyRead.PS09)
                    {
                        if (Global.oneKeyRead.check_ESIM_Onekey)
                            if (!Check_ESIM(ref msg))
                                return false;
                        if (Global.oneKeyRead.R_SIM_Onekey)
                        {
                            if (!ReadSIM(ref msg))
                                return false;
                        }
                        if (Global.oneKeyRead.check_ESIM2_Onekey)
                            if (!Check_ESIM2(ref msg))
                                return false;
                        if (Global.oneKeyRead.check_ESIM3_Onekey)
                            if (!Check_ESIM3(ref msg))
                                return false;
                        if (Global.oneKeyRead.R_ICCID_Onekey)
                            if (!CheckSIM(ref msg))
                                return false;
                        // The duplicate checks run only when at least one ICCID or eSIM flag is
                        // set, and they use the values just read into the fields.
                        if (Global.oneKeyRead.R_ICCID_Onekey || Global.oneKeyRead.check_ESIM_Onekey || Global.oneKeyRead.check_ESIM2_Onekey || Global.oneKeyRead.check_ESIM3_Onekey)
                        {
                            if (Global.oneKeyRead.check_ESIM_Onekey)
                            {
                                // The SIM ICCID must differ from each enabled eSIM ICCID. An empty
                                // m_iccid skips the test, so m_iccid "" and m_esim "" passes.
                                if (!string.IsNullOrEmpty(m_iccid) && m_iccid.Equals(m_esim))
                                {
                                    AddToList(msg = String.Format("SIM 与 ESIM iccid 一致：{0}", m_iccid));
                                    return false;
                                }
                            }
                            if (Global.oneKeyRead.check_ESIM2_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_iccid) && m_iccid.Equals(m_esim2))
                                {
                                    AddToList(msg = String.Format("SIM 与 ESIM2 iccid 一致：{0}", m_iccid));
                                    return false;
                                }
                            }
                            if (Global.oneKeyRead.check_ESIM3_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_iccid) && m_iccid.Equals(m_esim3))
                                {
                                    AddToList(msg = String.Format("SIM 与 ESIM3 iccid 一致：{0}", m_iccid));
                                    return false;
                                }
                            }
                            // With all three eSIM flags set, this else-if chain takes only this
                            // branch. A failure then needs all three values equal, so "A", "A",
                            // "B" passes this check. The pairwise branches apply only when exactly
                            // those two flags are set.
                            if (Global.oneKeyRead.check_ESIM_Onekey && Global.oneKeyRead.check_ESIM2_Onekey && Global.oneKeyRead.check_ESIM3_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_esim) && m_esim.Equals(m_esim2) && m_esim.Equals(m_esim3))
                                {
                                    AddToList(msg = String.Format("ESIM1 、ESIM2 、ESIM3 iccid 一致：{0}", m_esim));
                                    return false;
                                }

                            }
                            else if (Global.oneKeyRead.check_ESIM_Onekey && Global.oneKeyRead.check_ESIM2_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_esim) && m_esim.Equals(m_esim2))
                                {
                                    AddToList(msg = String.Format("ESIM1 与 ESIM2 iccid 一致：{0}", m_esim));
                                    return false;
                                }
                            }
                            else if (Global.oneKeyRead.check_ESIM_Onekey && Global.oneKeyRead.check_ESIM3_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_esim) && m_esim.Equals(m_esim3))
                                {
                                    AddToList(msg = String.Format("ESIM1 与 ESIM3 iccid 一致：{0}", m_esim));
                                    return false;
                                }
                            }
                            else if (Global.oneKeyRead.check_ESIM2_Onekey && Global.oneKeyRead.check_ESIM3_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_esim2) && m_esim2.Equals(m_esim3))
                                {
                                    AddToList(msg = String.Format("ESIM2 与 ESIM3 iccid 一致：{0}", m_esim2));
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // For PS09 with TestOrder set, only ReadSIM runs here.
                        if (Global.oneKeyRead.R_SIM_Onekey)
                            if (!ReadSIM(ref msg))
                                return false;
                    }
                }
                else
                {
                    // Without TestOrder, ReadSIM runs first, then eSIM checks 1, 2 and 3, then
                    // CheckSIM, the last two only for non-PS09. The duplicate rules below match
                    // the TestOrder branch one for one.
                    if (Global.oneKeyRead.R_SIM_Onekey)
                        if (!ReadSIM(ref msg))
                            return false;

                    if (!Global.oneKeyRead.PS09)
                    {
                        if (Global.oneKeyRead.check_ESIM_Onekey)
                            if (!Check_ESIM(ref msg))
                                return false;
                        if (Global.oneKeyRead.check_ESIM2_Onekey)
                            if (!Check_ESIM2(ref msg))
                                return false;
                        if (Global.oneKeyRead.check_ESIM3_Onekey)
                            if (!Check_ESIM3(ref msg))
                                return false;
                        if (Global.oneKeyRead.R_ICCID_Onekey)
                            if (!CheckSIM(ref msg))
                                return false;
                        if (Global.oneKeyRead.R_ICCID_Onekey || Global.oneKeyRead.check_ESIM_Onekey || Global.oneKeyRead.check_ESIM2_Onekey || Global.oneKeyRead.check_ESIM3_Onekey)
                        {
                            if (Global.oneKeyRead.check_ESIM_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_iccid) && m_iccid.Equals(m_esim))
                                {
                                    AddToList(msg = String.Format("SIM 与 ESIM iccid 一致：{0}", m_iccid));
                                    return false;
                                }
                            }
                            if (Global.oneKeyRead.check_ESIM2_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_iccid) && m_iccid.Equals(m_esim2))
                                {
                                    AddToList(msg = String.Format("SIM 与 ESIM2 iccid 一致：{0}", m_iccid));
                                    return false;
                                }
                            }
                            if (Global.oneKeyRead.check_ESIM3_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_iccid) && m_iccid.Equals(m_esim3))
                                {
                                    AddToList(msg = String.Format("SIM 与 ESIM3 iccid 一致：{0}", m_iccid));
                                    return false;
                                }
                            }
                            if (Global.oneKeyRead.check_ESIM_Onekey && Global.oneKeyRead.check_ESIM2_Onekey && Global.oneKeyRead.check_ESIM3_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_esim) && m_esim.Equals(m_esim2) && m_esim.Equals(m_esim3))
                                {
                                    AddToList(msg = String.Format("ESIM1 、ESIM2 、ESIM3 iccid 一致：{0}", m_esim));
                                    return false;
                                }

                            }
                            else if (Global.oneKeyRead.check_ESIM_Onekey && Global.oneKeyRead.check_ESIM2_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_esim) && m_esim.Equals(m_esim2))
                                {
                                    AddToList(msg = String.Format("ESIM1 与 ESIM2 iccid 一致：{0}", m_esim));
                                    return false;
                                }
                            }
                            else if (Global.oneKeyRead.check_ESIM_Onekey && Global.oneKeyRead.check_ESIM3_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_esim) && m_esim.Equals(m_esim3))
                                {
                                    AddToList(msg = String.Format("ESIM1 与 ESIM3 iccid 一致：{0}", m_esim));
                                    return false;
                                }
                            }
                            else if (Global.oneKeyRead.check_ESIM2_Onekey && Global.oneKeyRead.check_ESIM3_Onekey)
                            {
                                if (!string.IsNullOrEmpty(m_esim2) && m_esim2.Equals(m_esim3))
                                {
                                    AddToList(msg = String.Format("ESIM2 与 ESIM3 iccid 一致：{0}", m_esim2));
                                    return false;
                                }
                            }
                        }
                    }
                }

                // This PS09 block runs after either order branch, whatever TestOrder is set to.
                if (Global.oneKeyRead.PS09)
                {
                    string CardType = "";
                    // The return value of GetCurCard is not checked. If CardType is left as "",
                    // the else branch is taken.
                    service.GetCurCard(ref CardType, ref msg);

                    // With CardType "0", the SIM check runs before the eSIM check. Any other value
                    // reverses that order.
                    if ("0".Equals(CardType))
                    {
                        if (Global.oneKeyRead.R_ICCID_Onekey)
                        {
                            if (!CheckSIM_PS09(ref msg))
                                return false;
                        }
                        if (Global.oneKeyRead.check_ESIM_Onekey)
                        {
                            if (!Check_ESIM_PS09(ref msg))
                                return false;
                        }
                    }
                    else
                    {
                        if (Global.oneKeyRead.check_ESIM_Onekey)
                        {
                            if (!Check_ESIM_PS09(ref msg))
                                return false;
                        }
                        if (Global.oneKeyRead.R_ICCID_Onekey)
                        {
                            if (!CheckSIM_PS09(ref msg))
                                return false;
                        }
                    }


                    // In this block only the first eSIM is read. m_esim2 and m_esim3 still hold
                    // the "" set at the start, so comparisons with them never match a non-empty
                    // ICCID.
                    if (Global.oneKeyRead.R_ICCID_Onekey || Global.oneKeyRead.check_ESIM_Onekey || Global.oneKeyRead.check_ESIM2_Onekey || Global.oneKeyRead.check_ESIM3_Onekey)
                    {
                        if (Global.oneKeyRead.check_ESIM_Onekey)
                        {
                            if (!string.IsNullOrEmpty(m_iccid) && m_iccid.Equals(m_esim))
                            {
                                AddToList(msg = String.Format("SIM 与 ESIM iccid 一致：{0}", m_iccid));
                                return false;
                            }
                        }
                        if (Global.oneKeyRead.check_ESIM2_Onekey)
                        {
                            if (!string.IsNullOrEmpty(m_iccid) && m_iccid.Equals(m_esim2))
                            {
                                AddToList(msg = String.Format("SIM 与 ESIM2 iccid 一致：{0}", m_iccid));
                                return false;
                            }
                        }
                        if (Global.oneKeyRead.check_ESIM3_Onekey)
                        {
                            if (!string.IsNullOrEmpty(m_iccid) && m_iccid.Equals(m_esim3))
                            {
                                AddToList(msg = String.Format("SIM 与 ESIM3 iccid 一致：{0}", m_iccid));
                                return false;
                            }
                        }
                        if (Global.oneKeyRead.check_ESIM_Onekey && Global.oneKeyRead.check_ESIM2_Onekey && Global.oneKeyRead.check_ESIM3_Onekey)
                        {
                            if (!string.IsNullOrEmpty(m_esim) && m_esim.Equals(m_esim2) && m_esim.Equals(m_esim3))
                            {
                                AddToList(msg = String.Format("ESIM1 、ESIM2 、ESIM3 iccid 一致：{0}", m_esim));
                                return false;
                            }

                        }
                        else if (Global.oneKeyRead.check_ESIM_Onekey && Global.oneKeyRead.check_ESIM2_Onekey)
                        {
                            if (!string.IsNullOrEmpty(m_esim) && m_esim.Equals(m_esim2))
                            {
                                AddToList(msg = String.Format("ESIM1 与 ESIM2 iccid 一致：{0}", m_esim));
                                return false;
                            }
                        }
                        else if (Global.oneKeyRead.check_ESIM_Onekey && Global.oneKeyRead.check_ESIM3_Onekey)
                        {
                            if (!string.IsNullOrEmpty(m_esim) && m_esim.Equals(m_esim3))
                            {
                                AddToList(msg = String.Format("ESIM1 与 ESIM3 iccid 一致：{0}", m_esim));
                                return false;
                            }
                        }
                        else if (Global.oneKeyRead.check_ESIM2_Onekey && Global.oneKeyRead.check_ESIM3_Onekey)
                        {
                            if (!string.IsNullOrEmpty(m_esim2) && m_esim2.Equals(m_esim3))
                            {
                                AddToList(msg = String.Format("ESIM2 与 ESIM3 iccid 一致：{0}", m_esim2));
                                return false;
                            }
                        }
                    }
                }

                // CheckICCIDSame runs on every pass, after all SIM and eSIM reads. On failure this
                // method adds its msg to the list.
                if (!CheckICCIDSame(ref msg))
                {
                    AddToList(msg);
                    return false;
                }

                if (Global.oneKeyRead.wifimac)
                {
                    // Same pattern as the 5G MAC. A read failure is listed here, then the value is
                    // compared with the record's "WIFI_MAC" through CheckCompareMAC whenever the
                    // scan type is "SN" or "IMEI".
                    if (!ReadWIFIMAC(ref msg))
                    {
                        AddToList(msg);
                        return false;
                    }
                    if (("SN".Equals(Global.funcTestCfg.Check_Scan_Type) || "IMEI".Equals(Global.funcTestCfg.Check_Scan_Type)) &&
                        (!line.ContainsKey("WIFI_MAC") || !Global.CheckCompareMAC(m_wifimac, line["WIFI_MAC"])))
                    {
                        msg = string.Format("Check from DB WIFI_MAC Fail: Read:{0},DB:{1}", m_wifimac, line.ContainsKey("WIFI_MAC") ? line["WIFI_MAC"] : "");
                        AddToList(msg);
                        return false;
                    }
                }

                if (Global.oneKeyRead.R_SSID_Onekey)
                {
                    if (!ReadSSID(ref msg))
                    {
                        AddToList(msg);
                        return false;
                    }
                    // The same Check_SSID_FromDB switch governs both this SSID and the 5G one. A
                    // missing "SSID" key counts as a mismatch.
                    if (("SN".Equals(Global.funcTestCfg.Check_Scan_Type) || "IMEI".Equals(Global.funcTestCfg.Check_Scan_Type)) &&
                        "YES".Equals(Global.funcTestCfg.Check_SSID_FromDB) && (!line.ContainsKey("SSID") || !m_ssid.Equals(line["SSID"])))
                    {
                        msg = string.Format("Check from DB SSID Fail: Read:{0},DB:{1}", m_ssid, line.ContainsKey("SSID") ? line["SSID"] : "");
                        AddToList(msg);
                        return false;
                    }
                }

                if (Global.oneKeyRead.R_WIFIKEY_Onekey)
                {
                    if (!ReadWIFIKEY(ref msg))
                    {
                        AddToList(msg);
                        return false;
                    }
                    // Gated by Check_WIFIKEY_FromDB like the 5G key, with m_wifikey compared
                    // exactly against "WIFI_KEY".
                    if (("SN".Equals(Global.funcTestCfg.Check_Scan_Type) || "IMEI".Equals(Global.funcTestCfg.Check_Scan_Type)) &&
                        "YES".Equals(Global.funcTestCfg.Check_WIFIKEY_FromDB) && (!line.ContainsKey("WIFI_KEY") || !m_wifikey.Equals(line["WIFI_KEY"])))
                    {
                        msg = string.Format("Check from DB WIFI_KEY Fail: Read:{0},DB:{1}", m_wifikey, line.ContainsKey("WIFI_KEY") ? line["WIFI_KEY"] : "");
                        AddToList(msg);
                        return false;
                    }
                }

                if (Global.oneKeyRead.R_WIFI_Strength_Onekey)
                    if (!ReadWIFIStrenth(ref msg))
                        return false;

                // The type, NAL, device model, customer code and short code reads each have their
                // own flag and run in this order.
                if (Global.oneKeyRead.CheckTypeA_Onekey)
                    if (!CheckTypeA(ref msg))
                        return false;

                if (Global.oneKeyRead.CheckNAL_Onekey)
                    if (!ReadNal(ref msg))
                        return false;

                if (Global.oneKeyRead.CheckDeviceModel_Onekey)
                    if (!ReadDeviceModel(ref msg))
                        return false;

                if (Global.oneKeyRead.CheckCustomerCode_Onekey)
                    if (!ReadCustomerCode(ref msg))
                        return false;

                if (Global.oneKeyRead.CheckShortCode_Onekey)
                    if (!ReadShortCode(ref msg))
                        return false;

                // CheckWIFICAL is a string setting rather than a bool flag. Only the exact value
                // "YES" enables the check.
                if (Global.oneKeyRead.CheckWIFICAL == "YES")
                {
                    if (!CheckWIFICAL(ref msg))
                        return false;
                }

                if (Global.oneKeyRead.Network1803_Onekey)
                    if (!NetworkTest1803(ref msg))
                        return false;

                if (Global.oneKeyRead.CheckBrLanIP_Onekey)
                    if (!ReadBrLanIP(ref msg))
                        return false;

                if (Global.oneKeyRead.ReadADC)
                    if (!CheckADC(ref msg))
                        return false;

                // CloseSSHOK is the final step. Reaching return true means every enabled step
                // passed.
                if (Global.oneKeyRead.CloseSSH_Onekey)
                    if (!CloseSSHOK(ref msg))
                        return false;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends the run with its message in msg, for example int.Parse
                // failing on a bad threshold. The text is not added to the list here.
                msg = ex.Message;
                return false;
            }
        }
    }
}
