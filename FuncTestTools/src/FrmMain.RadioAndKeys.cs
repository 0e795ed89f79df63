/*
 * Runs radio, SIM, Wi-Fi, key, OLED and LED checks on the device under test, each started from a
 * button through FuncCall or from an automated sequence. Most steps follow one pattern: clear the
 * shared m_ fields, call the matching service method, store a verdict or reading in the data
 * dictionary under a fixed key, log it through AddToList and show it in a text box. The key test
 * spans several calls in order: Close1826APPOWERIND, then KeyDownBefore to fill hasKey, then the
 * CountDown wait, then a verdict from the serial log, from keyMsg or from KeyDownAfter. On
 * serial-based platforms, CountDown opens m_sp, and Sp_DataReceived adds incoming lines to
 * keySerialLog, which the loop and the verdict search. The 5G Wi-Fi strength step can scan
 * networks itself through NativeWifi or ask the service, and it retries up to ten times.
 */
using Newtonsoft.Json;
using Notion.ProductionTools;
using Notion.ProductionTools.Service;
using NLog;
using NativeWifi;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Notion.ProductionTools.Components;


using static Notion.ProductionTools.Global;

namespace FuncTestTools
{
    public partial class FrmMain : Form
    {
        private bool CheckATE(ref string msg)
        {
            // The service fills msg, so the same text is logged whichever way the check goes.
            bool re = service.CheckATE(ref msg);
            // ATE, signalling-mode and its read-back steps store SUCCESS/FAIL, while the
            // calibration steps store PASS/FAIL; anything reading data sees these exact strings.
            m_checkatestate = re ? "SUCCESS" : "FAIL";
            data["CHECKATE"] = m_checkatestate;
            if (!re)
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                AddToList(msg, AllEnum.MsgType.PASS);
            }
            return re;
        }

        void Button_setcalbanks_Click(object sender, EventArgs e)
        {
            // FuncCall receives the button and the step method; the step's bool result and msg are
            // its only outputs.
            FuncCall(btnCalBanks, SetCalBanks);
        }
        private bool SetCalBanks(ref string msg)
        {
            bool re = service.SetCalBanks(ref msg);
            // The verdict is kept in m_calbanks as well as in data, so later code can read it
            // without the dictionary.
            m_calbanks = re ? "PASS" : "FAIL";
            data["CALBANKS"] = m_calbanks;
            if (!re)
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                AddToList(msg, AllEnum.MsgType.PASS);
            }
            return re;
        }

        
        void Button_nonecalbanks_Click(object sender, EventArgs e)
        {
            FuncCall(btnNonCalBanks, SetNotCalBanks);
        }


        private bool SetNotCalBanks(ref string msg)
        {
            bool re = service.SetNotCalBanks(ref msg);
            // Unlike SetCalBanks, no m_ field is set here; the verdict exists only in
            // data["NONCALBANKS"].
            data["NONCALBANKS"] = re ? "PASS" : "FAIL";
            if (!re)
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                AddToList(msg, AllEnum.MsgType.PASS);
            }
            return re;
        }


       
        void Button_readcalresult_Click(object sender, EventArgs e)
        {
            FuncCall(btnR_CalBanks, ReadCalResult);
        }
        private bool ReadCalResult(ref string msg)
        {
            // Cleared first so a failed read that leaves the ref untouched does not carry over the
            // previous result.
            m_caliresult = "";
            bool re = service.ReadCalResult(ref m_caliresult, ref msg);
            // Stored even when the read fails, so data["CALRESULT"] may hold an empty or partial
            // string on failure.
            data["CALRESULT"] = m_caliresult;
            if (!re)
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                AddToList(msg, AllEnum.MsgType.PASS);
                // The raw result is logged only on success.
                AddToList("Result:" + m_caliresult, AllEnum.MsgType.INFO);
            }
            return re;
        }

        private bool SetSinagleMode(ref string msg)
        {
            bool re = service.SetSinagleMode(ref msg);
            m_setsignalingmode = re?"SUCCESS":"FAIL";
            data["SINAGLE"] = m_setsignalingmode;
            if (!re)
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                AddToList(msg,AllEnum.MsgType.PASS);
            }
            return re;
        }
        private bool ReadSinagle(ref string msg)
        {
            // NONE is the starting value; it is shown only if the service reports success.
            AllEnum.SinagleModeType mode = AllEnum.SinagleModeType.NONE;
            bool re = service.ReadSinagle(ref mode,ref msg);
            // data["READSINAGLE"] records only whether the read worked, not which mode was read;
            // the mode is written only to the log.
            m_signalingmode = re ? "SUCCESS" : "FAIL";
            data["READSINAGLE"] = m_signalingmode;
            if (!re)
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                AddToList(msg, AllEnum.MsgType.PASS);
                AddToList("mode:" + mode.ToString(), AllEnum.MsgType.INFO);
            }
            return re;
        }

        //3G4G信号强度值检测按钮
        void Button_readrssi_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadRSSI, ReadRSSI);
        }
        //读取RSSI值
        private bool ReadRSSI(ref string msg)
        {
            // Reset so a failed read does not leave an older RSSI in data["ALTAIRRSSI"].
            m_rssiresult = "";
            bool re = service.ReadRSSI(ref m_rssiresult, ref msg);
            data["ALTAIRRSSI"] = m_rssiresult;
            if (!re)
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                AddToList(msg, AllEnum.MsgType.PASS);
                AddToList("RSSI:" + m_rssiresult, AllEnum.MsgType.INFO);
            }
            return re;
        }

        private void BtnReadICCID_Click(object sender, EventArgs e)
        {
            if (oneKeyRead.PS09)
            {
                // The PS09 flag decides which SIM check the button runs; only CheckSIM is defined
                // in this file.
                FuncCall(btnReadICCID, CheckSIM_PS09);
            }
            else
            {
                FuncCall(btnReadICCID, CheckSIM);
            }
        }
        //读取ICCID
        private bool CheckSIM(ref string msg)
        {
            // The ICCID is read with SIM type WORK_SMI5; on failure the method returns before
            // data["ICCID"] or the text box is updated.
            m_iccid = "";
            AddToList("start test sim switch and read iccid.", AllEnum.MsgType.INFO);
            if (!service.CheckESIM(ref m_iccid, AllEnum.SimCardType.WORK_SMI5, ref msg))
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
                return false;
            }
            data["ICCID"] = m_iccid;
            // The ICCID is compared only when compareItem has a configured value; an empty
            // CheckICCID accepts any ICCID.
            if (!string.IsNullOrEmpty(compareItem.CheckICCID))
            {
                if (!CheckCompareItem(m_iccid, compareItem.CheckICCID))
                {
                    // msg is replaced with the required value, so the log shows what was expected,
                    // and the next two lines show what was read.
                    msg = string.Format("ICCID check error,required:{0}", compareItem.CheckICCID);

                    AddToList(msg, AllEnum.MsgType.ERROR);
                    AddToList("ICCID:" + m_iccid, AllEnum.MsgType.INFO);
                    txtICCID.Text = m_iccid;
                    return false;
                }
            }
            // On success msg still holds the service's text from CheckESIM.
            AddToList(msg, AllEnum.MsgType.PASS);
            AddToList("ICCID:" + m_iccid, AllEnum.MsgType.INFO);
            txtICCID.Text = m_iccid;
            return true;
        }

        //重测按钮
        private void Button_retest_Click(object sender, EventArgs e)
        {
            // isNeedClear is set before ClearUI runs, so ClearUI sees a clear request; the scan
            // box is then emptied for the next unit.
            isNeedClear = true;
            ClearUI();
            txtScan.Text = "";
        }

       #region 5G Wifi
        private void BtnRead5GWIFIMAC_Click(object sender, EventArgs e)
        {
            FuncCall(btnRead5GWIFIMAC, Read5GWIFIMAC);

        }

        private bool Read5GWIFIMAC(ref string msg)
        {
            // The field and the text box are blanked before the call, so a failed read leaves them
            // empty or showing what the service wrote.
            m_wifimac5g = "";
            txt5GWIFIMAC.Text = m_wifimac5g;
            bool re = service.Read5GWIFIMAC(ref m_wifimac5g, ref msg);
            data["5GWIFIMAC"] = m_wifimac5g;
            // The text box shows the value even on failure, while the log entry shows the verdict.
            txt5GWIFIMAC.Text = m_wifimac5g;
            if (!re)
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                AddToList(msg, AllEnum.MsgType.PASS);
            }
            return re;
        }

        private void BtnRead5GSSID_Click(object sender, EventArgs e)
        {
            FuncCall(btnRead5GSSID, Read5GSSID);
        }

        private bool Read5GSSID(ref string msg)
        {
            m_ssid5g = "";
            // The key returned with the SSID is kept in a local and dropped; Read5GWIFIStrenth
            // keeps it in m_wifikey5g.
            string echoKey = "";
            bool re = service.Read5GSSID(ref echoKey, ref m_ssid5g, ref msg);
            data["5GSSID"] = m_ssid5g;
            if (!re)
            {
                // The service message is replaced by a localized message tagged 【5G】, so the
                // service's failure detail is not logged.
                msg = language.msgLan.ReadSSIDFail + "【5G】";
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                msg = language.msgLan.ReadSSIDSucc + "【5G】";
                AddToList(msg, AllEnum.MsgType.PASS);
                AddToList("5GSSID:" + m_ssid5g, AllEnum.MsgType.INFO);
                txt5GSSID.Text = m_ssid5g;
            }
            return re;

        }

        private void BtnRead5GWIFIStrength_Click(object sender, EventArgs e)
        {
            FuncCall(btnRead5GWIFIStrength, Read5GWIFIStrenth);
        }

        private bool Read5GWIFIStrenth(ref string msg)
        {
            // Emptying the SSID also means that if both reads fail, no old SSID is shown.
            m_ssid5g = "";
            txt5GSSIDName.Text = m_ssid5g;
            // The SSID and key are read up to twice; the key in m_wifikey5g is needed by
            // service.ReadWifiStrength on the older path below.
            if (!service.Read5GSSID(ref m_wifikey5g, ref m_ssid5g, ref msg))
            {
                if (!service.Read5GSSID(ref m_wifikey5g, ref m_ssid5g, ref msg))
                {
                    AddToList(msg, AllEnum.MsgType.ERROR);
                    return false;
                }
            }
            AddToList(msg, AllEnum.MsgType.PASS);
            txt5GSSIDName.Text = m_ssid5g;
            // An empty SSID cannot be matched in a scan, so it goes straight to the final failure
            // message.
            if (!string.IsNullOrEmpty(m_ssid5g))
            {
                #region 读取WIFI信号强度

                // Zero is the loop's "not read" signal, so any attempt that ends at 0 counts as a
                // failure and is retried.
                int strength = 0; // 0: 未读到 (未找到该网络或读取失败), 重试
                int times = 0;
                bool bReadStrenthSuccess;
                bool wlanRestarted = false;
                do
                {

                    // The config string must equal "YES" exactly; any other value uses the service
                    // path.
                    if (appConfig.WIFIStrenthNewRule.Equals(AllEnum.YesNo.YES.ToString()))
                    {
                        bool bFind = false;
                        // Every WLAN interface's BSS list is searched in turn, and the search
                        // stops at the first entry whose SSID matches.
                        var wlanClient = new WlanClient();
                        foreach (WlanClient.WlanInterface wlanIface in wlanClient.Interfaces)
                        {
                            Wlan.WlanBssEntry[] wlanBssEntries = wlanIface.GetNetworkBssList();
                            foreach (Wlan.WlanBssEntry network in wlanBssEntries)
                            {
                                Wlan.WlanBssEntry wlannetwork = network;
                                // Only the first SSIDLength bytes of the fixed SSID buffer hold
                                // the name, decoded as UTF-8 before the exact compare with
                                // m_ssid5g.
                                string ssid = Encoding.UTF8.GetString(wlannetwork.dot11Ssid.SSID, 0, (int)wlannetwork.dot11Ssid.SSIDLength);
                                if (m_ssid5g == ssid)
                                {
                                    bFind = true;
                                    strength = wlannetwork.rssi;
                                    logger.Log(LogLevel.Info, $@"SSID：{m_ssid5g};RSSI：{strength}");

                                    // dBm is mapped to 0–100: above −50 gives 100, below −100
                                    // gives 0, otherwise (rssi+100)*2; for example −70 becomes
                                    // (−70+100)*2 = 60. A network at exactly −100 dBm also yields
                                    // 0 and is treated as not found.
                                    if (strength > -50)
                                    {
                                        strength = 100;
                                    }
                                    else if(strength < -100)
                                    {
                                        strength = 0;
                                    }
                                    else
                                    {
                                        strength = (strength + 100) * 2;
                                    }
                                    break;
                                }
                            }

                            if (bFind)
                            {
                                // Leaves the interface loop too, so the first matching interface
                                // supplies the value.
                                break;
                            }
                        }
                        // Both paths pause 500 ms per attempt, so ten failed attempts take at
                        // least five seconds plus the interface restart.
                        Thread.Sleep(500);
                    }
                    else
                    {
                        // The bool result is ignored; success is judged only by whether strength
                        // comes back non-zero.
                        service.ReadWifiStrength(true, m_ssid5g, m_wifikey5g, ref strength, ref msg);
                        Thread.Sleep(500);
                    }

                    // A non-zero value counts as success even if it is low; the threshold check
                    // comes after the loop.
                    if (strength != 0)
                    {
                        bReadStrenthSuccess = true;
                    }
                    else
                    {
                        bReadStrenthSuccess = false;
                        times++;
                        // The interface named WLAN4 is disabled and re-enabled once per call,
                        // after the first failed attempt, to force a fresh scan; later failures
                        // only retry.
                        if (!wlanRestarted)
                        {
                            // Execute runs the netsh command, and its output is logged so a failed
                            // restart can be seen.
                            string ret = Execute("netsh interface set interface WLAN4 disabled", 1);

                            logger.Log(LogLevel.Info, "netsh interface set interface WLAN4 disabled" + "\r\n" + ret);

                            Thread.Sleep(500);
                            ret = Execute("netsh interface set interface WLAN4 enabled", 1);
                            logger.Log(LogLevel.Info, "netsh interface set interface WLAN4 enabled" + "\r\n" + ret);

                            Thread.Sleep(500);

                            wlanRestarted = true;
                        }

                    }
                }
                while (!bReadStrenthSuccess && times < 10);

                // A read value below the threshold from compareItem turns the result back into a
                // failure; for example strength 60 with hold 70 fails.
                if (bReadStrenthSuccess)
                {
                    int hold = compareItem.GetCheckWIFI_Hold(true);
                    if (strength < hold)
                    {
                        msg = "Check WIFI RSSI Failed!  Strength:" +
                                                                      strength.ToString() +
                                                                      " Hold:" +
                                                                      hold.ToString();
                        bReadStrenthSuccess = false;
                    }
                    else
                    {

                        msg = "Check WIFI RSSI Successful!  Strength:" +
                            strength.ToString() +
                            " Hold:" +
                            hold.ToString();
                    }
                }
                else
                {
                    msg = language.msgLan.ReadWifiStrengthFail;
                }

                // The number is stored even when it failed the threshold or stayed 0, so
                // data["5GWIFIRSSI"] always shows the last value.
                m_wifistrength5g = strength + "";
                txt5GWifiStrength.Text = m_wifistrength5g;
                data["5GWIFIRSSI"] = m_wifistrength5g;
                if (bReadStrenthSuccess)
                {
                    AddToList(msg, AllEnum.MsgType.PASS);
                    return true;
                }
                AddToList(msg, AllEnum.MsgType.ERROR);

                #endregion
                return false;
            }
            // Reached only when the SSID read succeeded but returned an empty name.
            AddToList(language.msgLan.ReadWifiStrengthFail, AllEnum.MsgType.ERROR);
            return false;
        }
        private void BtnRead5GWIFIKEY_Click(object sender, EventArgs e)
        {
            FuncCall(btnRead5GWIFIKEY, Read5GWIFIKEY);
        }

        private bool Read5GWIFIKEY(ref string msg)
        {
            // Both fields are cleared, so this step also resets the SSID the strength test relies
            // on.
            m_ssid5g = "";
            m_wifikey5g = "";
            bool re = service.Read5GWIFIKEY(ref m_wifikey5g, ref m_ssid5g, ref msg);
            if (!re)
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                AddToList(msg, AllEnum.MsgType.PASS);
                AddToList("5GWIFIKEY:" + m_wifikey5g, AllEnum.MsgType.INFO);
                txt5GWIFIKEY.Text = m_wifikey5g;
                // The key is stored in data only on success; a failed read leaves any earlier
                // data["5GWIFIKEY"] entry in place.
                data["5GWIFIKEY"] = m_wifikey5g;
            }
            return re;

        }

        #endregion
        //按键测试
        private void Button_keytest_Click(object sender, EventArgs e)
        {
            // The automated path uses AutoTestKey, which also presses the key; this button waits
            // for the operator to press it.
            FuncCall(btnkeytest, KeyTest);
        }

        private void Sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a worker thread, so this only appends to the
            // shared builder and touches no controls.
            string strTmpReceive = m_sp.ReadExisting();
            // A chunk can end mid-line; because pieces are appended without separators, a line
            // split across two events rejoins in keySerialLog.
            keySerialLines = strTmpReceive.Split('\n');
            foreach (var each in keySerialLines)
            {
                // Lines containing "SQ" are dropped, so they cannot supply the "0" or "KEY:" text
                // that ends the wait.
                if (-1 == each.IndexOf("SQ"))
                {
                    keySerialLog.Append(each);
                    logger.Log(NLog.LogLevel.Info, each);
                }
            }

        }


        private void CountDown(int time, Label lbl)
        {

            // The whole countdown runs inside Invoke on the UI thread, so the caller is blocked
            // until it ends; DoEvents in the loop keeps clicks and repaints working meanwhile.
            this.Invoke(new EventHandler((s, error) =>
            {
                // Cleared at the start so an exit request from an earlier run does not end this
                // wait early.
                exitKeyTestSingle = false;
                if ((platformType == PlatformType.MTK || platformType == PlatformType.MOBILE ||
                    platformType == PlatformType.PHONE || platformType == PlatformType.RDA)
                    || (AllEnum.YesNo.YES.ToString().Equals(funcTestCfg.Mifi1826test)
                    && platformType == PlatformType.MDM9x07))
                {

                    // On serial-based platforms the key press is detected from port output, so a
                    // fresh log and port are set up here, and the exit button is disabled until
                    // the port is closed.
                    btnexitkeytest.Enabled = false;
                    keySerialLog = new StringBuilder();
                    m_sp = new SerialPort(serialsConfig.portName, serialsConfig.baudRate, serialsConfig.parity, serialsConfig.dataBits);
                    m_sp.DataReceived += Sp_DataReceived;
                    if (!m_sp.IsOpen) m_sp.Open();
                    // RaiseDataReceived is called right after opening the port, before the
                    // countdown starts.
                    RaiseDataReceived(m_sp);

                }
                lbl.Visible = true;
                // Waits up to time seconds, one per pass, and shows the remaining count in
                // lblTimes; the first matching condition below ends the wait, and the order
                // matters because later conditions query the device.
                for (int i = time; i > 0; i--)
                {

                    // Any "0" anywhere in the accumulated log counts as a key event on these
                    // platforms.
                    if ((platformType == PlatformType.MTK
                        || platformType == PlatformType.MOBILE
                        || platformType == PlatformType.PHONE
                        || (AllEnum.YesNo.YES.ToString().Equals(funcTestCfg.Mifi1826test)
                    && platformType == PlatformType.MDM9x07)) &&
                        -1 != keySerialLog.ToString().IndexOf("0"))

                    {
                        break;
                    }
                    else if (platformType == PlatformType.RDA
                        && (-1 != keySerialLog.ToString().IndexOf("KEY:1") || (-1 != keySerialLog.ToString().IndexOf("KEY:0"))))
                    {
                        break;
                    }


                    else if ((-1 != platformType.ToString().IndexOf("MTK") || -1 != platformType.ToString().IndexOf("CPE"))
                        && service.ReadKeyTest(hasKey, ref m_mifikey, ref keyMsg))
                    {
                        break;

                    }
                    else if (AllEnum.YesNo.YES.ToString().Equals(funcTestCfg.QueryInterfaceOfKeytest)
                        && service.ReadKeyTest(hasKey, ref m_mifikey, ref keyMsg))
                    {
                        break;

                    }

                    else if (keytestBreak)
                    {
                        break;
                    }
                    else if (exitKeyTestSingle)
                    {
                        break;
                    }
                    lblTimes.Text = i + "";
                    Application.DoEvents();
                    Thread.Sleep(1000);

                }
                // Cleanup runs however the loop ended; the same platform test as the setup decides
                // whether a port exists to close.
                keytestBreak = false;
                lbl.Visible = false;
                if ((platformType == PlatformType.MTK || platformType == PlatformType.MOBILE ||
                    platformType == PlatformType.PHONE || platformType == PlatformType.RDA|| (AllEnum.YesNo.YES.ToString().Equals(funcTestCfg.Mifi1826test) && platformType == PlatformType.MDM9x07)))
                {
                    // The handler is removed before closing, so a late event does not append to
                    // the log after the wait.
                    m_sp.DataReceived -= Sp_DataReceived;
                    if (m_sp.IsOpen) m_sp.Close();
                    btnexitkeytest.Enabled = true;
                }

            }));

        }
        private bool KeyTest(ref string msg)
        {
            // hasKey and the text box are reset; KeyDownBefore refills hasKey.
            hasKey = "";
            txtkeytest.Text = "";
            // The power indication is closed first; if that fails, no key wait happens and msg
            // comes from Close1826APPOWERIND.
            if (!Close1826APPOWERIND(ref msg))
            {
                return false;
            }

            else
            {
                if (!KeyDownBefore(ref hasKey, ref msg))
                {
                    return false;
                }
                // The wait length in seconds comes from config and is passed straight to
                // CountDown.
                int time = funcTestCfg.GetKeyTestWaitTime();
                CountDown(time, lblTimes);
                if (platformType == PlatformType.MTK || platformType == PlatformType.MOBILE ||
                    platformType == PlatformType.PHONE || platformType == PlatformType.RDA|| (AllEnum.YesNo.YES.ToString().Equals(funcTestCfg.Mifi1826test) && platformType == PlatformType.MDM9x07))
                {
                    // Serial platforms are judged only by whether any "0" reached the log during
                    // the wait.
                    if (-1 == keySerialLog.ToString().IndexOf("0"))
                    {
                        m_mifikey = "FAIL";
                        msg = language.msgLan.KeyTestFail;
                        AddToList(msg, AllEnum.MsgType.ERROR);
                        txtkeytest.Text = m_mifikey;
                        data["KEYTEST"] = m_mifikey;
                        return false;
                    }
                    m_mifikey = "PASS";
                    msg = language.msgLan.KeyTestSucc;
                    AddToList(msg, AllEnum.MsgType.PASS);
                    txtkeytest.Text = m_mifikey;
                    data["KEYTEST"] = m_mifikey;
                }
                else
                {
                    // Other platforms pass at once if a poll during CountDown left keyMsg equal to
                    // the localized success text; otherwise one last query is made through
                    // KeyDownAfter.
                    if (keyMsg == language.msgLan.KeyTestSucc)
                    {
                        m_mifikey = "PASS";
                        AddToList(keyMsg, AllEnum.MsgType.PASS);
                        txtkeytest.Text = m_mifikey;
                        data["KEYTEST"] = m_mifikey;
                        return true;
                    }
                    else
                    {
                        if (!KeyDownAfter(hasKey, ref msg))
                        {
                            return false;
                        }
                    }
                }

                // Reached on a serial-platform pass or when KeyDownAfter succeeds.
                return true;
            }
        }

        private bool KeyDownAfter(string hasKey, ref string msg)
        {
            m_mifikey = "";
            // One more query with the key list from KeyDownBefore; m_mifikey is cleared first and
            // then set to PASS or FAIL from the bool.
            bool re = service.ReadKeyTest(hasKey, ref m_mifikey, ref msg);
            // The supported-key list is logged only for MTK-named platforms other than MDM9x07
            // when interface queries are on.
            if (platformType != PlatformType.MDM9x07 && (AllEnum.YesNo.YES.ToString().Equals(funcTestCfg.QueryInterfaceOfKeytest) && (-1 != platformType.ToString().IndexOf("MTK"))))
            {
                AddToList("hasKey:" + hasKey, AllEnum.MsgType.INFO);
            }

            if (!re)
            {
                // The service message is replaced by fixed text, so the log shows only the
                // verdict.
                msg = "按键测试失败";
                m_mifikey = "FAIL";
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                msg = "按键测试成功";
                m_mifikey = "PASS";
                AddToList(msg, AllEnum.MsgType.PASS);
            }
            txtkeytest.Text = m_mifikey;
            data["KEYTEST"] = m_mifikey;
            return re;
        }

        private bool KeyDownBefore(ref string hasKey, ref string msg)
        {
            // Preset to FAIL so a failed start or an early return leaves a failing key result.
            m_mifikey = "FAIL";
            // service.KeyTest starts the device's key test and fills hasKey with the keys it
            // supports.
            bool re = service.KeyTest(ref hasKey, ref msg);
            // The supported-key list is logged only when interface queries are configured.
            if (AllEnum.YesNo.YES.ToString().Equals(funcTestCfg.QueryInterfaceOfKeytest))
            {
                AddToList("CPE支持按键：" + hasKey, AllEnum.MsgType.INFO);
            }

            if (!re)
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            return re;
        }

        /// <summary>
        /// Same flow as KeyTest, but ExcuteKeyPress triggers the press before the wait, so no
        /// operator is needed.
        /// </summary>
        private bool AutoTestKey(ref string msg)
        {
            hasKey = "";
            txtkeytest.Text = "";
            if (!Close1826APPOWERIND(ref msg))
            {
                return false;
            }
            else
            {
                if (!KeyDownBefore(ref hasKey, ref msg))
                {
                    return false;
                }
                int time = funcTestCfg.GetKeyTestWaitTime();
                // The press is triggered before CountDown opens the serial port and its log.
                ExcuteKeyPress();
                CountDown(time, lblTimes);

                // RDA is not in this list, so in the automated path RDA is judged through keyMsg
                // or KeyDownAfter, not by the serial "0".
                if (platformType == PlatformType.MTK || platformType == PlatformType.MOBILE ||
                    platformType == PlatformType.PHONE || (AllEnum.YesNo.YES.ToString().Equals(funcTestCfg.Mifi1826test) && platformType == PlatformType.MDM9x07))
                {
                    if (-1 == keySerialLog.ToString().IndexOf("0"))
                    {
                        m_mifikey = "FAIL";
                        msg = language.msgLan.KeyTestFail;
                        AddToList(msg, AllEnum.MsgType.ERROR);
                        txtkeytest.Text = m_mifikey;
                        data["KEYTEST"] = m_mifikey;
                        return false;
                    }
                    m_mifikey = "PASS";
                    msg = language.msgLan.KeyTestSucc;
                    AddToList(msg, AllEnum.MsgType.PASS);
                    txtkeytest.Text = m_mifikey;
                    data["KEYTEST"] = m_mifikey;
                }
                else
                {
                    if (keyMsg == language.msgLan.KeyTestSucc)
                    {
                        m_mifikey = "PASS";
                        AddToList(keyMsg, AllEnum.MsgType.PASS);
                        txtkeytest.Text = m_mifikey;
                        data["KEYTEST"] = m_mifikey;
                        return true;
                    }
                    else
                    {
                        if (!KeyDownAfter(hasKey, ref msg))
                        {
                            return false;
                        }
                    }
                }


                return true;
            }

        }

        //RSSI检测按键 for TC20.
        private void BtnRSSICheck_Click(object sender, EventArgs e)
        {
            // The three radio RSSI values are read together.
            FuncCall(btnRSSICheck, RSSICheck);
        }


        private bool RSSICheck(ref string msg)
        {
            // All three fields and boxes are blanked first, so a failed read does not show old
            // numbers.
            m_rssi2g = "";
            m_rssi3g = "";
            m_rssi4g = "";
            txtRF2G.Text = m_rssi2g;
            txtRF3G.Text = m_rssi3g;
            txtRF4G.Text = m_rssi4g;
            bool re = service.ReadRFRSSI(ref m_rssi2g, ref m_rssi3g, ref m_rssi4g, ref msg);
            txtRF2G.Text = m_rssi2g;
            txtRF3G.Text = m_rssi3g;
            txtRF4G.Text = m_rssi4g;
            // The values are joined with no separators; for example "-70", "-80" and "-90" give
            // "2G:-703G:-804G:-90".
            data["RFRSSI"] = "2G:" + m_rssi2g + "3G:" + m_rssi3g + "4G:" + m_rssi4g;
            if (!re)
            {
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                AddToList(msg, AllEnum.MsgType.PASS);
            }
            return re;
        }

        private void TxtScan_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the scan box, as sent by a barcode scanner at the end of a scan, starts the
            // one-key run.
            if (e.KeyCode == Keys.Return)//如果是回车键 
            {
                btnOnekey.PerformClick();
            }
        }

        #region oledLedTest

        private void BtnOledOn_Click(object sender, EventArgs e)
        {
            FuncCall(btnOledOn, OledOn);
        }

        private bool OledOn(ref string msg)
        {
            // msg and m_oled are cleared; m_oled is then overwritten with PASS or FAIL from the
            // bool.
            msg = "";
            m_oled = "";
            bool re = service.OledOn(ref m_oled, ref msg);
            if (!re)
            {
                m_oled = "FAIL";
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                m_oled = "PASS";
                AddToList(msg, AllEnum.MsgType.PASS);
            }
            txtOledLcd.Text = m_oled;
            // Only OledOn writes data["OLED"]; OledOff and the manual Pass/Fail buttons change the
            // field and text box but not data.
            data["OLED"] = m_oled;
            return re;
        }

        private void BtnOledOff_Click(object sender, EventArgs e)
        {
            FuncCall(btnOledOff, OledOff);
        }

        private bool OledOff(ref string msg)
        {
            msg = "";
            m_oled = "";
            bool re = service.OledOff(ref m_oled, ref msg);
            if (!re)
            {
                m_oled = "FAIL";
                AddToList(msg, AllEnum.MsgType.ERROR);
            }
            else
            {
                m_oled = "PASS";
                AddToList(msg, AllEnum.MsgType.PASS);
            }
            txtOledLcd.Text = m_oled;
            return re;
        }
        private void BtnOledPass_Click(object sender, EventArgs e)
        {
            // The visual verdict is entered by the operator; the button is disabled during the
            // update to block a second click.
            btnOledPass.Enabled = false;
            m_oled = "PASS";
            txtOledLcd.Text = m_oled;
            AddToList("Oled Test PASS", AllEnum.MsgType.PASS);
            // pBox shows the pass or fail image on the spot, separate from the overall result.
            pBox.Image = Resource.succ_cn;
            btnOledPass.Enabled = true;

        }

        private void BtnOledFail_Click(object sender, EventArgs e)
        {
            btnOledFail.Enabled = false;
            m_oled = "FAIL";
            txtOledLcd.Text = m_oled;
            AddToList("Oled Test FAIL", AllEnum.MsgType.ERROR);
            pBox.Image = Resource.fail_cn;
            btnOledFail.Enabled = true;
        }

        private void BtnLedOn_Click(object sender, EventArgs e)
        {
            // LedOn is called through FuncCall; LedHelpFunc is the operator prompt that sets
            // LedPass or LedFail.
            FuncCall(btnLedOn, LedOn);
        }

        /// <summary>
        /// 查找窗体并移动
        /// </summary>
        /// <param name="x">横坐标</param>
        /// <param name="y">纵坐标</param>
        /// <param name="repaint">是否重绘</param>
        /// <param name="title">标题名</param>
        private void FindAndMoveMsgBox(int x, int y, bool repaint, string title)
        {
            // The search runs on its own thread because the message box to be moved is opened
            // afterwards by a blocking call.
            Thread findmsgbox = new Thread(new ThreadStart(delegate
            {
                // The loop spins without pausing until a top-level window with this exact title
                // exists, matching only on the title, and then moves it once.
                IntPtr hMessageBox = IntPtr.Zero;

                // 循环查找，直到找到句柄为止。
                while ((hMessageBox = FindWindow(IntPtr.Zero, title)) == IntPtr.Zero)
                    ;

                Rectangle rect;

                //获得窗体位置信息
                GetWindowRect(hMessageBox, out rect);

                // The size passed is Width minus X and Height minus Y, which keeps the window's
                // size only if GetWindowRect put the right and bottom edges into Width and Height.
                MoveWindow(hMessageBox, x, y, rect.Width - rect.X, rect.Height - rect.Y, repaint);
            }));
            findmsgbox.Start();
        }

        public void LedHelpFunc()
        {

            // The position is read through Invoke so the form's Location is read on the UI thread
            // even when this runs elsewhere.
            int iPosX=0, iPosY=0;
            this.Invoke(new EventHandler((s, error) => {
                iPosX = this.Location.X + 300;
                iPosY = this.Location.Y + 250;
            }));
            // The finder starts before the box exists; it matches the "tips" caption used below
            // and places the box 300 px right and 250 px below the form's corner.
            FindAndMoveMsgBox(iPosX, iPosY, false, "tips");
            int time = funcTestCfg.GetLedTestWaitTime();
            // The timeout is the configured LED wait plus 7 seconds, in milliseconds; for example
            // a wait of 10 gives 17000 ms.
            if (DialogResult.Yes == MessageBoxTimeOut.Show("led测试通过?", "tips", 1000 * (time + 7),
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly))
            {
                // Only Yes counts as a pass; No, Cancel or a timeout sets LedFail.
                LedPass = true;
            }
            else
            {
                LedFail = true;
            }
        }

        #endregion
    }


}
