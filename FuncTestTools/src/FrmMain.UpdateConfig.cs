/*
 * Loads a JSON options string into shared static settings objects on Global, and also provides
 * steps for the one-key write and WIFIMAC write flows. UpdateConfig reads two JSON objects. Flags
 * under "oneKey" turn individual test items on or off. Values under "segment" hold comparison
 * targets, thresholds and workflow switches. Cfginfocovert converts between the lowercase "true"
 * text used in the options and the "YES"/"NO" text kept in appConfig. The write methods run in
 * sequence: checks against the Global flags, then a device write through service, then a
 * read-back. Each step reports through AddToList and passes its error text back to the caller
 * through a ref msg string.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Service;
using Newtonsoft.Json.Linq;
using NLog;
using Newtonsoft.Json;

namespace FuncTestTools
{
    public partial class FrmMain : Form
    {
        #region 当前方案：更新加载配置文件（升级程序和外网服务器通讯）
        /// <summary>
        /// Applies a JSON options string to the Global settings and returns true only if every
        /// unguarded key was read. On success it finishes by calling ShowOnekey. Settings are
        /// written one at a time as they are read. If a key fails partway, the fields set before it
        /// keep their new values, the rest keep their old ones, and the method returns false.
        /// </summary>
        public bool UpdateConfig(string funcOptions)
        {
            // The outer catch handles any failure not caught locally. This covers malformed JSON,
            // a top level that is not an object, and a missing "oneKey" or "segment" section or
            // unguarded key. In each case indexing yields null, the following ToString throws, and
            // control jumps here.
            try
            {
                // Every flag below turns on only when its value's ToString() is exactly the
                // lowercase text "true". The comparison is case-sensitive, so "True", "1" or "yes"
                // all read as false.
                var jsonObject = (JObject)JsonConvert.DeserializeObject(funcOptions);

                // 测试项打开关闭
                Global.oneKeyRead.UART1 = "true".Equals(jsonObject["oneKey"]["UART1_Onekey"].ToString());
                Global.oneKeyRead.UART2 = "true".Equals(jsonObject["oneKey"]["UART2_Onekey"].ToString());
                Global.oneKeyRead.CpVer = "true".Equals(jsonObject["oneKey"]["R_VER_Onekey"].ToString());
                Global.oneKeyRead.ApVer = "true".Equals(jsonObject["oneKey"]["R_APVER_Onekey"].ToString());
                Global.oneKeyRead.pcbasn = "true".Equals(jsonObject["oneKey"]["R_PCBASN_Onekey"].ToString());
                Global.oneKeyRead.sn = "true".Equals(jsonObject["oneKey"]["R_SN_Onekey"].ToString());
                Global.oneKeyRead.imei = "true".Equals(jsonObject["oneKey"]["R_IMEI_Onekey"].ToString());
                Global.oneKeyRead.wifimac = "true".Equals(jsonObject["oneKey"]["R_WIFIMAC_Onekey"].ToString());
                Global.oneKeyRead.g5wifimac = "true".Equals(jsonObject["oneKey"]["R_5GWIFIMAC_Onekey"].ToString());
                Global.oneKeyRead.R_5GWIFIKEY_Onekey = "true".Equals(jsonObject["oneKey"]["R_5GWIFIKEY_Onekey"].ToString());
                Global.oneKeyRead.R_5GSSID_Onekey = "true".Equals(jsonObject["oneKey"]["R_5GSSID_Onekey"].ToString());
                Global.oneKeyRead.R_5GWIFI_Strength_Onekey = "true".Equals(jsonObject["oneKey"]["R_5GWIFI_Strength_Onekey"].ToString());
                Global.oneKeyRead.R_SSID_Onekey = "true".Equals(jsonObject["oneKey"]["R_SSID_Onekey"].ToString());
                Global.oneKeyRead.R_WIFIKEY_Onekey = "true".Equals(jsonObject["oneKey"]["R_WIFIKEY_Onekey"].ToString());
                Global.oneKeyRead.R_Band_Onekey = "true".Equals(jsonObject["oneKey"]["R_Band_Onekey"].ToString());
                Global.oneKeyRead.R_BandLte_Onekey = "true".Equals(jsonObject["oneKey"]["R_BandLte_Onekey"].ToString());
                Global.oneKeyRead.R_Banks_Onekey = "true".Equals(jsonObject["oneKey"]["R_Banks_Onekey"].ToString());
                Global.oneKeyRead.R_SIM_Onekey = "true".Equals(jsonObject["oneKey"]["R_SIM_Onekey"].ToString());
                Global.oneKeyRead.R_SD_Onekey = "true".Equals(jsonObject["oneKey"]["R_SD_Onekey"].ToString());
                Global.oneKeyRead.R_WIFI_Onekey = "true".Equals(jsonObject["oneKey"]["R_WIFI_Onekey"].ToString());
                Global.oneKeyRead.R_WIFI_Strength_Onekey = "true".Equals(jsonObject["oneKey"]["R_WIFI_Strength_Onekey"].ToString());
                Global.oneKeyRead.R_Charger_Onekey = "true".Equals(jsonObject["oneKey"]["R_Charger_Onekey"].ToString());
                Global.oneKeyRead.R_ICCID_Onekey = "true".Equals(jsonObject["oneKey"]["R_ICCID_Onekey"].ToString());
                Global.oneKeyRead.OledTest_Onekey = "true".Equals(jsonObject["oneKey"]["OledTest_Onekey"].ToString());
                Global.oneKeyRead.LedTest_Onekey = "true".Equals(jsonObject["oneKey"]["LedTest_Onekey"].ToString());
                Global.oneKeyRead.Keytest_Onekey = "true".Equals(jsonObject["oneKey"]["Keytest_Onekey"].ToString());
                Global.oneKeyRead.RFCheck_Onekey = "true".Equals(jsonObject["oneKey"]["RFCheck_Onekey"].ToString());
                Global.oneKeyRead.RFRSSI_Onekey = "true".Equals(jsonObject["oneKey"]["RFRSSI_Onekey"].ToString());
                Global.oneKeyRead.Production_Onekey = "true".Equals(jsonObject["oneKey"]["Production_Onekey"].ToString());
                Global.oneKeyRead.NonProduction_Onekey = "true".Equals(jsonObject["oneKey"]["NonProduction_Onekey"].ToString());
                Global.oneKeyRead.R_Mode_Onekey = "true".Equals(jsonObject["oneKey"]["R_Mode_Onekey"].ToString());
                Global.oneKeyRead.LockPn_Onekey = "true".Equals(jsonObject["oneKey"]["LockPn_Onekey"].ToString());
                Global.oneKeyRead.UnLockPn_Onekey = "true".Equals(jsonObject["oneKey"]["UnLockPn_Onekey"].ToString());
                Global.oneKeyRead.R_LockPn_Onekey = "true".Equals(jsonObject["oneKey"]["R_LockPn_Onekey"].ToString());
                Global.oneKeyRead.OpenATE_Onekey = "true".Equals(jsonObject["oneKey"]["OpenATE_Onekey"].ToString());
                Global.oneKeyRead.CloseATE_Onekey = "true".Equals(jsonObject["oneKey"]["CloseATE_Onekey"].ToString());
                Global.oneKeyRead.CheckATE_Onekey = "true".Equals(jsonObject["oneKey"]["CheckATE_Onekey"].ToString());
                Global.oneKeyRead.Restart_Onekey = "true".Equals(jsonObject["oneKey"]["Restart_Onekey"].ToString());
                Global.oneKeyRead.Reset_Onekey = "true".Equals(jsonObject["oneKey"]["Reset_Onekey"].ToString());
                Global.oneKeyRead.ReadRSSI_Onekey = "true".Equals(jsonObject["oneKey"]["ReadRSSI_Onekey"].ToString());
                Global.oneKeyRead.ChargingCurrnet_Onekey = "true".Equals(jsonObject["oneKey"]["ChargingCurrnet_Onekey"].ToString());
                Global.oneKeyRead.USB = "true".Equals(jsonObject["oneKey"]["USB_Onekey"].ToString());
                Global.oneKeyRead.CloseSSH_Onekey = "true".Equals(jsonObject["oneKey"]["CloseSSH_Onekey"].ToString());
                Global.oneKeyRead.ChipID = "true".Equals(jsonObject["oneKey"]["R_ChipID_Onekey"].ToString());
                Global.oneKeyRead.VCardID = "true".Equals(jsonObject["oneKey"]["R_VCardID_Onekey"].ToString());
                Global.oneKeyRead.check_ip_Onekey = "true".Equals(jsonObject["oneKey"]["check_ip_Onekey"].ToString());
                Global.oneKeyRead.checkBattery_Onekey = "true".Equals(jsonObject["oneKey"]["checkBattery_Onekey"].ToString());
                Global.oneKeyRead.check_ESIM_Onekey = "true".Equals(jsonObject["oneKey"]["check_ESIM_Onekey"].ToString());
                Global.oneKeyRead.check_ESIM2_Onekey = "true".Equals(jsonObject["oneKey"]["check_ESIM2_Onekey"].ToString());
                Global.oneKeyRead.check_ESIM3_Onekey = "true".Equals(jsonObject["oneKey"]["check_ESIM3_Onekey"].ToString());
                Global.oneKeyRead.R_5GWIFI_Onekey = "true".Equals(jsonObject["oneKey"]["R_5GWIFI_Onekey"].ToString());
                // This item is stored as a string, not a bool: "YES" when the flag text is "true"
                // and the other literal otherwise. Code that reads CheckWIFICAL must compare
                // against those exact strings.
                Global.oneKeyRead.CheckWIFICAL = "true".Equals(jsonObject["oneKey"]["CheckWIFICAL_Onekey"].ToString())?"YES":"YE";
                // This is the last required oneKey key. From here on, each key has its own empty
                // try/catch, so a missing key is skipped silently and the field keeps whatever
                // value it already had.
                Global.oneKeyRead.Network1803_Onekey = "true".Equals(jsonObject["oneKey"]["CheckNetwork1803_Onekey"].ToString());
                try
                {
                    Global.oneKeyRead.CheckBrLanIP_Onekey = "true".Equals(jsonObject["oneKey"]["CheckBrLanIP_Onekey"].ToString());
                }
                catch { }
                try
                {
                    Global.oneKeyRead.CheckTypeA_Onekey = "true".Equals(jsonObject["oneKey"]["CheckTypeA_Onekey"].ToString());
                }
                catch { }
                try
                {
                    Global.oneKeyRead.CheckNAL_Onekey = "true".Equals(jsonObject["oneKey"]["CheckNAL_Onekey"].ToString());
                }
                catch { }
                try
                {
                    Global.oneKeyRead.CheckDeviceModel_Onekey = "true".Equals(jsonObject["oneKey"]["CheckDeviceModel_Onekey"].ToString());
                }
                catch { }
                try
                {
                    Global.oneKeyRead.CheckCustomerCode_Onekey = "true".Equals(jsonObject["oneKey"]["CheckCustomerCode_Onekey"].ToString());
                }
                catch { }
                try
                {
                    Global.oneKeyRead.CheckShortCode_Onekey = "true".Equals(jsonObject["oneKey"]["CheckShortCode_Onekey"].ToString());
                }
                catch { }
                try
                {
                    Global.oneKeyRead.ReadADC = "true".Equals(jsonObject["oneKey"]["CheckADC_Onekey"].ToString());
                }
                catch { }


             
             

                // 测试项比较
                Global.compareItem.CheckCPVer = jsonObject["segment"]["Check_Release_CP_Ver"].ToString();
                // These segment values are copied as their raw JSON text with no validation. A
                // number or empty string is stored as its text, and a missing key throws into the
                // outer catch, because none of these lines are guarded.
                Global.compareItem.CheckCPVerTime = jsonObject["segment"]["Check_Release_CP_VerTime"].ToString();
                Global.compareItem.CheckWifiMAC = jsonObject["segment"]["Check_WIFIMAC"].ToString();
                Global.compareItem.CheckIMEI = jsonObject["segment"]["Check_IMEI"].ToString();
                Global.compareItem.CheckSN = jsonObject["segment"]["Check_SN"].ToString();
                Global.compareItem.CheckPCBASN = jsonObject["segment"]["Check_PCBASN"].ToString();
                Global.compareItem.CheckICCID = jsonObject["segment"]["Check_CCID"].ToString();
                Global.compareItem.CheckVICCID = jsonObject["segment"]["Check_VCCID"].ToString();
                Global.compareItem.CheckWifiKey = jsonObject["segment"]["Check_WIFIKEY"].ToString();
                Global.compareItem.CheckSSID = jsonObject["segment"]["Check_SSID"].ToString();
                Global.compareItem.CheckBand = jsonObject["segment"]["Check_Band"].ToString();
                Global.compareItem.CheckBandLte = jsonObject["segment"]["Check_BandLte"].ToString();

                // 工序相关
                Global.compareItem.CheckAPVer = jsonObject["segment"]["Check_Release_AP_Ver"].ToString();
                Global.compareItem.CheckAPVerTime = jsonObject["segment"]["Check_Release_AP_VerTime"].ToString();

                // 工艺参数
                Global.compareItem.CheckWIFI_Hold = jsonObject["segment"]["Check_SSID_Hold"].ToString();
                Global.compareItem.Check5GWifiKey = jsonObject["segment"]["Check_5GWifiKey"].ToString();
                Global.compareItem.Check5GWifiMac = jsonObject["segment"]["Check_5GWifiMAC"].ToString();
                Global.compareItem.Check5GSSID = jsonObject["segment"]["Check_5GSSID"].ToString();
                Global.compareItem.Check5GWIFI_Hold = jsonObject["segment"]["Check_5GSSID_Hold"].ToString();
                Global.compareItem.Check2GRSSI = jsonObject["segment"]["Check_2G_RSSI"].ToString();
                Global.compareItem.Check3GRSSI = jsonObject["segment"]["Check_3G_RSSI"].ToString();
                Global.compareItem.Check4GRSSI = jsonObject["segment"]["Check_4G_RSSI"].ToString();
                Global.compareItem.CheckRSSI_Hold = jsonObject["segment"]["Check_RSSI_Hold"].ToString();
                Global.compareItem.CheckAPVerTimeOwn = jsonObject["segment"]["CheckAPVerTimeOwn"].ToString();
                Global.compareItem.CheckAPVerOwn = jsonObject["segment"]["CheckAPVerOwn"].ToString();
                 // The JSON key names do not always match the field names. For example,
                 // CheckCPVerOwn comes from "CheckVerOwn" and CheckCPVerTimeOwn comes from
                 // "CheckVerTimeOwn". Renaming either side means updating the string key here as
                 // well.
                 Global.compareItem.CheckCPVerOwn = jsonObject["segment"]["CheckVerOwn"].ToString();
                Global.compareItem.CheckCPVerTimeOwn = jsonObject["segment"]["CheckVerTimeOwn"].ToString();

                // These appConfig switches are stored as "YES"/"NO" rather than bool.
                // Cfginfocovert with bupload false maps "true" to "YES" and any other text to
                // "NO".
                Global.appConfig.checkRICCID = Cfginfocovert(jsonObject["segment"]["checkiccid"].ToString(), false);
                Global.appConfig.checkESIM = Cfginfocovert(jsonObject["segment"]["checkesim"].ToString(), false);
                Global.appConfig.checkESIM2 = Cfginfocovert(jsonObject["segment"]["checkesim2"].ToString(), false);
                Global.appConfig.checkESIM3 = Cfginfocovert(jsonObject["segment"]["checkesim3"].ToString(), false);
                Global.appConfig.checkESIM19 = Cfginfocovert(jsonObject["segment"]["checkesim19"].ToString(), false);
                Global.appConfig.checkESIM219 = Cfginfocovert(jsonObject["segment"]["checkesim219"].ToString(), false);
                Global.appConfig.checkESIM319 = Cfginfocovert(jsonObject["segment"]["checkesim319"].ToString(), false);
                Global.appConfig.checkSingleChipcpe = Cfginfocovert(jsonObject["segment"]["checksinglechipcpe"].ToString(), false);
                // The three eSIM hold values are required keys, read as text and then normalised
                // below.
                Global.compareItem.CheckeSIM1_Hold = jsonObject["segment"]["CheckeSIM1_Hold"].ToString();
                Global.compareItem.CheckeSIM2_Hold = jsonObject["segment"]["CheckeSIM2_Hold"].ToString();
                Global.compareItem.CheckeSIM3_Hold = jsonObject["segment"]["CheckeSIM3_Hold"].ToString();

                // Full-width semicolons "；" are replaced with ASCII ";", so a list typed with
                // either separator ends up with only ";". For example, "a；b;c" becomes "a;b;c".
                Global.compareItem.CheckeSIM1_Hold = Global.compareItem.CheckeSIM1_Hold.Replace("；",";");
                Global.compareItem.CheckeSIM2_Hold = Global.compareItem.CheckeSIM2_Hold.Replace("；",";");
                Global.compareItem.CheckeSIM3_Hold = Global.compareItem.CheckeSIM3_Hold.Replace("；",";");

                Global.compareItem.CheckMMI_Hold = jsonObject["segment"]["CheckMMI_Hold"].ToString();
                Global.compareItem.CheckBatteryPower_Hold = jsonObject["segment"]["CheckBatteryPower_Hold"].ToString();

                // WebUI账号密码相关
                Global.appConfig.WebUIUser = jsonObject["segment"]["WebUIUser"].ToString();
                // The WebUI user name and passwords are kept as plain strings exactly as they
                // appear in the options. CheckWebUIpwd is stored in a separate field, WebUIpwd.
                Global.appConfig.WebUIPassWord = jsonObject["segment"]["WebUIPassWord"].ToString();
                Global.appConfig.WebUIpwd = jsonObject["segment"]["CheckWebUIpwd"].ToString();

                // From here, every segment key is optional and wrapped in its own try/catch. A
                // missing key leaves the matching Global field unchanged instead of failing the
                // whole load.
                try
                {
                    Global.combinedworkstation.CW_RIMEI_Before_Onekey_W = "true".Equals(jsonObject["segment"]["ReadIMEI_Before_Write_ACCESS"].ToString());
                }
                catch { }
                try
                {
                    Global.combinedworkstation.CW_PROD1_Before_Onekey_W = "true".Equals(jsonObject["segment"]["SetPROD1_Before_Write_ACCESS"].ToString());
                }
                catch { }
                try
                {
                    Global.combinedworkstation.CW_PROD0_After_Onekey_W = "true".Equals(jsonObject["segment"]["SetPROD0_After_Write_ACCESS"].ToString());
                }
                catch { }
                try
                {
                    // This is the only guarded switch that goes through Cfginfocovert, so
                    // CombinWorkstations holds "YES" or "NO" while the neighbouring
                    // combinedworkstation fields are bools.
                    Global.appConfig.CombinWorkstations = Cfginfocovert(jsonObject["segment"]["CombinWorkstations"].ToString(), false);
                }
                catch { }
                try
                {
                    Global.combinedworkstation.CW_W_WIFIMAC_FromDB_After_W_IMEI_ACCESS = "true".Equals(jsonObject["segment"]["Write_WIFIMAC_After_IMEI_ACCESS"].ToString());
                }
                catch { }
                try
                {
                    Global.combinedworkstation.CW_W_5GMAC_FromDB_After_W_IMEI_ACCESS = "true".Equals(jsonObject["segment"]["Write_5GMAC_After_IMEI_ACCESS"].ToString());
                }
                catch { }
                try
                {
                    Global.combinedworkstation.CW_W_SN_FromDB_After_W_IMEI_ACCESS = "true".Equals(jsonObject["segment"]["Write_SN_After_IMEI_ACCESS"].ToString());
                }
                catch { }
                try
                {
                    Global.combinedworkstation.Write_NAL_FromDB = "true".Equals(jsonObject["segment"]["Write_NAL_FromDB"].ToString());
                }
                catch { }
                try
                {
                    Global.combinedworkstation.Write_DeviceModel_FromDB = "true".Equals(jsonObject["segment"]["Write_DeviceModel_FromDB"].ToString());
                }
                catch { }
                try
                {
                    Global.combinedworkstation.Write_CustomerCode_FromDB = "true".Equals(jsonObject["segment"]["Write_CustomerCode_FromDB"].ToString());
                }
                catch { }
                try
                {
                    Global.combinedworkstation.Write_ShortCode_FromDB = "true".Equals(jsonObject["segment"]["Write_ShortCode_FromDB"].ToString());
                }
                catch { }
                try
                {
                    Global.combinedworkstation.CW_W_VICCID_FromDB_After_W_IMEI_ACCESS = "true".Equals(jsonObject["segment"]["Write_VICCID_After_IMEI_ACCESS"].ToString());
                }
                catch { }
                try
                {
                    Global.combinedworkstation.CW_W_PCBASN_After_W_IMEI_ACCESS = "true".Equals(jsonObject["segment"]["Write_PCBASN_After_IMEI_ACCESS"].ToString());
                }
                catch { }
                try
                {
                    // The PCBASN prefix is stored verbatim as text, unlike the surrounding flags.
                    // A missing key leaves any earlier prefix in place.
                    Global.combinedworkstation.PCBASNPrefix = jsonObject["segment"]["PCBASNPrefix"].ToString();
                }
                catch { }
                try
                {
                   Global.combinedworkstation.chkWifiStatus_After_Onekey_W = "true".Equals(jsonObject["segment"]["Refresh_After_IMEI_ACCESS"].ToString());
                }
                catch { }                
                try
                {
                    Global.combinedworkstation.CW_Reset_After_FuncTest = "true".Equals(jsonObject["segment"]["Reset_After_IMEI_ACCESS"].ToString());
                }
                catch { }
                try
                {
                     // The reset wait time is stored as a string. Whatever number the options give
                     // is kept as text, and no conversion or range check happens here.
                     Global.combinedworkstation.cw_FuncTestResetWaitTime = jsonObject["segment"]["ResetWaitTime"].ToString();
                }
                catch { }
                try
                {
                    Global.combinedworkstation.CW_ClearUI_After_FuncTestReset = "true".Equals(jsonObject["segment"]["ClearUI_After_Reset"].ToString());
                }
                catch { }
                try
                {
                    Global.combinedworkstation.CW_WaitReset_UntilSucess = "true".Equals(jsonObject["segment"]["WaitReset_UntilSuccess"].ToString());
                }
                catch { }

                try
                {
                    // The RF check bands and analysis options follow the same guarded "true" text
                    // rule. Each band is enabled independently of the others.
                    Global.rfCheckConfig.Gsm ="true".Equals(jsonObject["segment"]["RFCheck_GSM"].ToString());
                }
                catch { }
                try
                {
                    Global.rfCheckConfig.Lte = "true".Equals(jsonObject["segment"]["RFCheck_LTE"].ToString());
                }
                catch { }
                try
                {
                   Global.rfCheckConfig.Td = "true".Equals(jsonObject["segment"]["RFCheck_TD"].ToString());
                }
                catch { }
                try
                {
                    Global.rfCheckConfig.NR = "true".Equals(jsonObject["segment"]["RFCheck_NR"].ToString());
                }
                catch { }
                try
                {
                    Global.rfCheckConfig.Wcdma ="true".Equals(jsonObject["segment"]["RFCheck_WCDMA"].ToString());
                }
                catch { }
                try
                {
                    Global.rfCheckConfig.aplp_rf_pd ="true".Equals(jsonObject["segment"]["RFCheck_W_aplp"].ToString());
                }
                catch { }
                try
                {
                    Global.rfCheckConfig.analysis = "true".Equals(jsonObject["segment"]["RFCheck_W_analysis"].ToString());
                }
                catch { }
                try
                {
                    // "true" selects WIFI5G and any other text selects WIFI2G. A missing key
                    // leaves wifiMode unchanged rather than defaulting to 2G.
                    Global.sshConfig.wifiMode = "true".Equals(jsonObject["segment"]["WifiMode"].ToString()) ? AllEnum.WIFIModeType.WIFI5G : AllEnum.WIFIModeType.WIFI2G;
                }
                catch { }
                try
                {
                    Global.sshConfig.Gateway = jsonObject["segment"]["SSHGateWay"].ToString();
                }
                catch { }
                try
                {
                     // These optional appConfig switches also go through Cfginfocovert, so a
                     // present key always yields "YES" or "NO", and a missing key keeps the prior
                     // value.
                     Global.appConfig.chkIMEIResource = Cfginfocovert(jsonObject["segment"]["IMEIResource"].ToString(), false);
                }
                catch { }
                try
                {
                    Global.appConfig.chkScanGetPCBASN = Cfginfocovert(jsonObject["segment"]["ScanGetPCBASN"].ToString(), false);
                }
                catch { }
                try
                {
                    Global.appConfig.chkScanGetESIM = Cfginfocovert(jsonObject["segment"]["ScanGetESIM"].ToString(), false);
                }
                catch { }
                try
                {
                    Global.appConfig.ConfirmUsermode = Cfginfocovert(jsonObject["segment"]["ConfirmUsermode"].ToString(), false);
                }
                catch { }
                try
                {
                    Global.appConfig.PowerBank = Cfginfocovert(jsonObject["segment"]["PowerBank"].ToString(), false);
                }
                catch { }
                try
                {
                    // The charge current threshold is copied as text and not parsed here.
                    Global.funcTestCfg.ChargeCurrentGate = jsonObject["segment"]["ChargeCurrentGate"].ToString();
                }
                catch { }
                try
                {
                    // These eSIM joint-test flags live on oneKeyRead but are read from the
                    // "segment" object, not "oneKey".
                    Global.oneKeyRead.check_ESIM_JointTest = "true".Equals(jsonObject["segment"]["check_ESIM_JointTest"].ToString());
                }
                catch { }
                try
                {
                    Global.oneKeyRead.check_ESIM2_JointTest = "true".Equals(jsonObject["segment"]["check_ESIM2_JointTest"].ToString());
                }
                catch { }
                try
                {
                    Global.oneKeyRead.check_ESIM3_JointTest = "true".Equals(jsonObject["segment"]["check_ESIM3_JointTest"].ToString());
                }
                catch { }
                // ShowOnekey is reached only after every unguarded key has been applied. It is
                // skipped entirely whenever the method returns false.
                ShowOnekey();

            }
            catch (Exception e)
            {
                // The failure is logged at Info level with the full exception text followed by its
                // message. No error is shown to the operator here; callers must check the false
                // return.
                Global.logger.Log(LogLevel.Info, e.ToString() + e.Message);
                // Settings applied before the failing key stay in effect. A caller that gets false
                // cannot assume Global still holds the previous configuration.
                return false;
            }
            return true;
        }
        /// <summary>
        /// true_YES_T/ false_NO_F 字符转换读取的配置文件
        /// </summary>
        public string Cfginfocovert(string str, bool bupload)
        {
            string info;
            // bupload selects the direction. With bupload true, "YES" gives "True" and anything
            // else gives "False". With bupload false, "true" gives "YES" and anything else gives
            // "NO". Both comparisons are exact and case-sensitive, and null input falls to "False"
            // or "NO".
            if (bupload)
            {
                info = "YES".Equals(str) ? "True" : "False";

            }
            else
            {
                info = "true".Equals(str) ? "YES" : "NO";
            }

            return info;
        }
        #endregion

        /// <summary>
        /// Runs the version read-backs that must pass before a one-key write. It returns false at
        /// the first failed read, leaving that read's error in msg, and true when nothing failed or
        /// nothing was enabled.
        /// </summary>
        private bool CheckVerBeforeOnekeyWrite(ref string msg)
        {
            // The AP version is read only when both the write-config switch and the oneKey ApVer
            // flag are on. If either is off, the check is skipped.
            if (Global.writeNumCfg.Check_ApVer_Before_Onekey_W && Global.oneKeyRead.ApVer)
            {
                if (!ReadAPVer(ref msg))
                  return false;
            }

            // The CP version check uses the same double condition and runs after the AP check. An
            // AP failure returns before any CP read happens.
            if (Global.writeNumCfg.Check_CpVer_Before_Onekey_W && Global.oneKeyRead.CpVer)
            {
                if (!ReadCPVer(ref msg))
                {
                    return false;
                }

                // 读取软件版本配置为真情况下 
                if (Global.oneKeyRead.ReadCPVerOwn)
                {
                    // This extra version read happens only inside the CP branch. ReadCPVerOwn has
                    // no effect when the CP check itself is disabled.
                    if (!ReadVerOwn(ref msg))
                    {
                        return false;
                    }
                }              
            }
            return true;
        }

        /// <summary>
        /// Picks the one-key write path from the configured scan type and returns whether that path
        /// succeeded.
        /// </summary>
        private bool Functest_OnekeyWrite()
        {
            // 判断是SMT还是STB方式
            bool isSMT = "SMT".Equals(Global.funcTestCfg.Check_Scan_Type);
            bool result;
            // Only the exact text "SMT" selects the SMT path. Any other value, including null or
            // "smt", takes the access path.
            if (isSMT)
            {
                result = OnekeyWrite_SMT();
            }
            else
            {
                result = OnekeyWrite_Access();
                // OpenSSH runs only after a successful access write. Its result replaces the write
                // result, so the method returns false if SSH fails even though the write passed.
                if (result)
                {
                    string msg = "";
                    result = OpenSSH(ref msg);
                    // The SSH, SSH model and CPE HTTP helper singletons are closed after OpenSSH
                    // whatever its outcome. A failed access write returns without closing them
                    // here.
                    SSHHelperEx.GetInstance().Close();
                    SSHModelHelper.GetInstance().Close();
                    CPEHttpHelper.GetInstance().Close();
                }
            }

            return result;
        }

        #region wifimac
        /// <summary>
        /// Writes a WIFIMAC to the device through service and confirms it by reading it back. Only
        /// the read-back result decides success once the write itself succeeded.
        /// </summary>
        private bool Functest_WriteWIFIMAC(string wifimac, ref string msg)
        {
            // An empty or null MAC is rejected before any device access, so no user is added and
            // nothing is recorded in data.
            if (string.IsNullOrEmpty(wifimac))
            {
                AddToList("WIFIMAC is null or empty.", AllEnum.MsgType.Error);
                return false;
            }

            // When KingKey is "YES", a user named "test" is added with Global.test_passwd before
            // the write. If adding fails, the write is not attempted.
            if ("YES".Equals(Global.appConfig.KingKey))
            {
                if (!service.AddUser("test", Global.test_passwd, ref msg))
                {
                    AddToList("Add Test User Fail!", AllEnum.MsgType.Error);
                    return false;
                }
            }

            // The MAC is uppercased before it is stored and written. For example, "a1b2c3d4e5f6"
            // becomes "A1B2C3D4E5F6".
            wifimac = wifimac.ToUpper();
            // The value is recorded in data before the write, so it stays there even if the write
            // or read-back fails.
            data["WIFIMAC"] = wifimac;

            // In this method the fast flag only adds a highlighted notice. The write call below is
            // the same either way.
            if (Global.singleWrite.wifimac_fast)
            {
                AddToList("使用快速写wifimac模式!", AllEnum.MsgType.HighLightString);
            }

            // On failure, the service's message is shown as an error, and msg keeps it for the
            // caller.
            if (!service.WriteWIFIMAC(wifimac, ref msg))
            {
                AddToList(msg, AllEnum.MsgType.Error);
                return false;
            }

            
            AddToList(msg, AllEnum.MsgType.Passed);
            // SDIO3's return value is ignored, so its outcome never stops the read-back that
            // follows.
            SDIO3(ref msg);
            // ReadWIFIMAC's result is the final outcome. A write that reported success still
            // returns false if the read-back fails.
            if (!ReadWIFIMAC(ref msg))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the 5G WIFIMAC and confirms it by read-back. Unlike the 2.4G path, there is no
        /// test-user step and no SDIO3 call.
        /// </summary>
        private bool Functest_Write5GWIFIMAC(string g5wifimac,ref string msg)
        {
            if (string.IsNullOrEmpty(g5wifimac))
            {
                AddToList("5GWIFIMAC is null or empty.", AllEnum.MsgType.Error);
                return false;
            }
            g5wifimac = g5wifimac.ToUpper();
            // The uppercased value is stored under "5GWIFIMAC" before the device write, so it is
            // kept even when the write fails.
            data["5GWIFIMAC"] = g5wifimac;

            if (!service.Write5GWIFIMAC(g5wifimac, ref msg))
            {
                AddToList(msg, AllEnum.MsgType.Error);
                return false;
            }
            AddToList(msg, AllEnum.MsgType.Passed);
            // Success depends on Read5GWIFIMAC after a passed write. Its failure returns false
            // with its message left in msg.
            if (!Read5GWIFIMAC(ref msg))
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
