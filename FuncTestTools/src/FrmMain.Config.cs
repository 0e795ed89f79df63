/*
 * Loads the station's settings from Notion.ProductionTools.SystemConfig into the shared static
 * objects on Global: sshConfig, appConfig, rfCheckConfig, funcTestCfg, singleRead, singleWrite,
 * oneKeyRead, compareItem and combinedworkstation. Each key is paired with a fallback value,
 * passed as the second argument. Most switches become bool through an exact "YES" test, and the
 * rest keep their stored text. After loading, GetConfig builds the item lists with ShowOnekey and
 * ShowSingle, blanks three CPE options on some platforms, and may click one workstation menu item
 * chosen by toolType. Global.platformType and swltch1 are read here but not set, so they must hold
 * their values before the call.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using NLog;
using System.Management;
using System.Net.Sockets;

using Notion.ProductionTools;
using Notion.ProductionTools.Components;

namespace FuncTestTools
{
    public partial class FrmMain : Form
    {
        #region 加载配置项
        /// <summary>
        /// Runs as one straight sequence in which every read overwrites its Global field, so
        /// calling it again reloads every value and resets supportProgram. The web UI password test
        /// is the only branch that changes what is loaded. The platform block is the only step that
        /// alters values after loading. Nothing is validated, so an unexpected stored value passes
        /// through unchanged to whichever code reads that field.
        /// </summary>
        public void GetConfig()
        {
            // Set unconditionally at the start, so each call resets the program variant to
            // Standard; no other line in this method changes it.
            Global.supportProgram = AllEnum.SupportProgram.Standard;

            #region 全局特殊配置项
            // SSH connection settings. The text fields fall back to an empty string when their key
            // has no value, so an unconfigured gateway, user name or password shows up as "".
            Global.sshConfig.Gateway = Notion.ProductionTools.SystemConfig.GetConfigData("sshGateway", string.Empty);
            Global.sshConfig.ModuleGateway = Notion.ProductionTools.SystemConfig.GetConfigData("ModuleGateway", string.Empty);
            Global.sshConfig.UserName = Notion.ProductionTools.SystemConfig.GetConfigData("sshUserName", string.Empty);
            Global.sshConfig.Password = Notion.ProductionTools.SystemConfig.GetConfigData("sshPassword", string.Empty);
            // The port falls back to 22, the standard SSH port. Convert.ToInt32 turns the stored
            // value into an int, so non-numeric text such as "ssh" raises a FormatException here
            // and stops the rest of the loading.
            Global.sshConfig.port = Convert.ToInt32(Notion.ProductionTools.SystemConfig.GetConfigData("sshPort", 22));
            // The stored number is cast straight to WIFIModeType with 0 as the fallback. A C# enum
            // cast does not check range, so a stored 7 becomes (WIFIModeType)7 even if no member
            // has that value.
            Global.sshConfig.wifiMode = (AllEnum.WIFIModeType)Notion.ProductionTools.SystemConfig.GetConfigData("wifiMode", 0);
            // ModulePassword reads the same sshPassword key as Password, so after loading both
            // fields hold the same text, and changing that one key changes both.
            Global.sshConfig.ModulePassword = Notion.ProductionTools.SystemConfig.GetConfigData("sshPassword", string.Empty);


            // From here the appConfig options are copied as raw text with no conversion, so each
            // field holds exactly what is stored, or its fallback.
            Global.appConfig.VoicePrompt = Notion.ProductionTools.SystemConfig.GetConfigData("VoicePrompt", string.Empty);
            Global.appConfig.ATCmdUnLock = Notion.ProductionTools.SystemConfig.GetConfigData("ATCmdUnLock", string.Empty);
            Global.appConfig.ChkWlanQualityCount = Notion.ProductionTools.SystemConfig.GetConfigData("ChkWlanQualityCount", string.Empty);
            Global.appConfig.CombinWorkstations = Notion.ProductionTools.SystemConfig.GetConfigData("CombinWorkstations", string.Empty);
            Global.appConfig.WebUIpwd = Notion.ProductionTools.SystemConfig.GetConfigData("WebUIpwd", string.Empty);
            Global.appConfig.SpotCheck = Notion.ProductionTools.SystemConfig.GetConfigData("SpotCheck", string.Empty);
            Global.appConfig.FlashBP = Notion.ProductionTools.SystemConfig.GetConfigData("FlashBP", string.Empty);
            Global.appConfig.useMDB = Notion.ProductionTools.SystemConfig.GetConfigData("useMDB", string.Empty);
            // The key MDBVersion feeds the field DBVerForRead. Its fallback 1 is cast to MDBType,
            // and like wifiMode the cast accepts any stored integer.
            Global.appConfig.DBVerForRead = (AllEnum.MDBType)Notion.ProductionTools.SystemConfig.GetConfigData("MDBVersion", 1);
            Global.appConfig.MDBPassword = Notion.ProductionTools.SystemConfig.GetConfigData("MDBPassword", string.Empty);
            Global.appConfig.checkRICCID = Notion.ProductionTools.SystemConfig.GetConfigData("checkiccid", "");
            Global.appConfig.checkESIM = Notion.ProductionTools.SystemConfig.GetConfigData("checkesim", "");
            Global.appConfig.checkESIM2 = Notion.ProductionTools.SystemConfig.GetConfigData("checkesim2", "");
            Global.appConfig.checkESIM3 = Notion.ProductionTools.SystemConfig.GetConfigData("checkesim3", "");
            Global.appConfig.checkESIM19 = Notion.ProductionTools.SystemConfig.GetConfigData("checkesim19", "");
            Global.appConfig.checkESIM219 = Notion.ProductionTools.SystemConfig.GetConfigData("checkesim219", "");
            Global.appConfig.checkESIM319 = Notion.ProductionTools.SystemConfig.GetConfigData("checkesim319", "");
            Global.appConfig.checkSingleChipcpe = Notion.ProductionTools.SystemConfig.GetConfigData("checksinglechipcpe", "");
            Global.appConfig.chkIMEIResource = Notion.ProductionTools.SystemConfig.GetConfigData("chkIMEIResource", string.Empty);
            Global.appConfig.chkScanGetIMEI = Notion.ProductionTools.SystemConfig.GetConfigData("chkScanGetIMEI", string.Empty);
            Global.appConfig.chkScanGetPCBASN = Notion.ProductionTools.SystemConfig.GetConfigData("chkScanGetPCBASN", string.Empty);
            Global.appConfig.chkScanGetESIM = Notion.ProductionTools.SystemConfig.GetConfigData("chkScanGetESIM", string.Empty);
            Global.appConfig.chkSelfStart = Notion.ProductionTools.SystemConfig.GetConfigData("chkSelfStart", string.Empty);
            // SelfStartTime falls back to the text "0" instead of an empty string, so a missing
            // key still gives text that parses as a number.
            Global.appConfig.SelfStartTime = Notion.ProductionTools.SystemConfig.GetConfigData("SelfStartTime", "0");
            Global.appConfig.delaytime = Notion.ProductionTools.SystemConfig.GetConfigData("delaytime", "");
            // Read_DB_fileName and Read_DB_tableName fill DbNameForRead and TableNameForRead. The
            // keys and fields have different names, so search for the key string when tracing
            // where a value comes from.
            Global.appConfig.DbNameForRead = Notion.ProductionTools.SystemConfig.GetConfigData("Read_DB_fileName", string.Empty);
            Global.appConfig.TableNameForRead = Notion.ProductionTools.SystemConfig.GetConfigData("Read_DB_tableName", string.Empty);
            Global.appConfig.ConfirmUsermode = Notion.ProductionTools.SystemConfig.GetConfigData("ConfirmUsermode", string.Empty);
            Global.appConfig.PowerBank = Notion.ProductionTools.SystemConfig.GetConfigData("PowerBank", "");

            // check_asrflag, cksum_value and LanMAC are kept as stored text. LanMAC falls back to
            // empty, so no MAC value is assumed when the key is absent.
            Global.appConfig.check_asrflag = Notion.ProductionTools.SystemConfig.GetConfigData("check_asrflag", string.Empty);
            Global.appConfig.cksum_value = Notion.ProductionTools.SystemConfig.GetConfigData("cksum_value", string.Empty);
            Global.appConfig.LanMAC = Notion.ProductionTools.SystemConfig.GetConfigData("LanMAC", string.Empty);
            // MACSplit falls back to ":" as its separator text, and COMWaitTime and SSHWaitTime
            // both fall back to "1"; all three stay strings.
            Global.appConfig.MACSplit = Notion.ProductionTools.SystemConfig.GetConfigData("MACSplit", ":");
            Global.appConfig.COMWaitTime = Notion.ProductionTools.SystemConfig.GetConfigData("COMWaitTime", "1");
            Global.appConfig.SSHWaitTime = Notion.ProductionTools.SystemConfig.GetConfigData("SSHWaitTime", "1");
            // KingKey and CPEKingKey are separate keys. Only CPEKingKey is cleared again by the
            // platform override near the end of this method.
            Global.appConfig.KingKey = Notion.ProductionTools.SystemConfig.GetConfigData("KingKey", string.Empty);
            Global.appConfig.CPEKingKey = Notion.ProductionTools.SystemConfig.GetConfigData("CPEKingKey", string.Empty);
            Global.appConfig.GetIMEI = Notion.ProductionTools.SystemConfig.GetConfigData("GetIMEI", "");
            Global.appConfig.OpenWrt = Notion.ProductionTools.SystemConfig.GetConfigData("OpenWrt", "");
            // CPECloseSSH is filled from the key CPEOpenSSH, so the field and the key must both be
            // searched when tracing this setting. This value, CPEKingKey and OpenWrt can be
            // blanked again further down for some platforms.
            Global.appConfig.CPECloseSSH = Notion.ProductionTools.SystemConfig.GetConfigData("CPEOpenSSH", "");
            Global.appConfig.https = Notion.ProductionTools.SystemConfig.GetConfigData("https", "");
            // pbkdf2 is the first appConfig switch turned into a bool. Only the exact,
            // case-sensitive text "YES" gives true, so "yes", " YES" or an empty value all give
            // false. Equals is called on the literal, so a null value also yields false instead of
            // throwing.
            Global.appConfig.pbkdf2 = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("pbkdf2", ""));
            Global.appConfig.P28PLDT = Notion.ProductionTools.SystemConfig.GetConfigData("P28PLDT", "");
            Global.appConfig.WebUIUser = Notion.ProductionTools.SystemConfig.GetConfigData("WebUIUser", "");
            // The web UI password is derived in the background only when all three conditions
            // hold: the platform is VELA or AFSM730_C, WebUIpwd is exactly "YES", and swltch1 is
            // false. WebUIpwd is loaded earlier in this method, so this test must stay after that
            // read. Example: a VELA station with WebUIpwd "YES" and swltch1 false starts the
            // thread, while the same station with WebUIpwd "NO" reads WebUIPassWord from the
            // configuration.
            if ((Global.platformType == PlatformType.VELA || Global.platformType == PlatformType.AFSM730_C)
                && Global.appConfig.WebUIpwd.Equals("YES")
                && !swltch1)
            {
                // Global.GetWebUIPassWordFromIMEI runs on its own thread with an empty argument.
                // GetConfig neither waits for nor joins the thread and goes on loading, so code
                // running right after GetConfig returns cannot assume the thread has finished.
                Thread StartWorkThread = new Thread(() => { Global.GetWebUIPassWordFromIMEI(""); });
                // A background thread does not keep the process alive, so closing the application
                // ends it even if it is still running.
                StartWorkThread.IsBackground = true;
                StartWorkThread.Start();
            }
            else
            {
                // In every other case the password comes straight from the WebUIPassWord key, with
                // an empty fallback. In the thread case this method itself assigns nothing to
                // WebUIPassWord.
                Global.appConfig.WebUIPassWord = Notion.ProductionTools.SystemConfig.GetConfigData("WebUIPassWord", "");
            }

            // The remaining appConfig options are again copied as raw text with empty fallbacks.
            Global.appConfig.ledtesthelptips = Notion.ProductionTools.SystemConfig.GetConfigData("ledtesthelptips", "");
            Global.appConfig.SDIO3 = Notion.ProductionTools.SystemConfig.GetConfigData("SDIO3", "");
            Global.appConfig.IMEI14 = Notion.ProductionTools.SystemConfig.GetConfigData("IMEI14", "");
            Global.appConfig.checkSlic = Notion.ProductionTools.SystemConfig.GetConfigData("checkSlic", string.Empty);
            Global.appConfig.P50NewRule = Notion.ProductionTools.SystemConfig.GetConfigData("P50NewRule", "");
            Global.appConfig.WifiTranscode = Notion.ProductionTools.SystemConfig.GetConfigData("WifiTranscode", "");
            Global.appConfig.WIFIStrenthNewRule = Notion.ProductionTools.SystemConfig.GetConfigData("WIFIStrenthNewRule", "");
            // DoubleSIMSwtich is the last appConfig value read. After this region only the
            // platform override changes appConfig in this method.
            Global.appConfig.DoubleSIMSwtich = Notion.ProductionTools.SystemConfig.GetConfigData("DoubleSIMSwtich", "");
            #endregion

            #region 标记项，按频段启用RF检查项
            // Per-band RF check switches, each true only for the exact text "YES"; a blank or
            // missing key leaves that flag false. The fields analysis and aplp_rf_pd come from
            // keys with a W_ prefix, RFCheck_W_analysis and RFCheck_W_aplp.
            Global.rfCheckConfig.Gsm = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFCheck_Gsm", string.Empty));
            Global.rfCheckConfig.Td = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFCheck_Td", string.Empty));
            Global.rfCheckConfig.Lte = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFCheck_Lte", string.Empty));
            Global.rfCheckConfig.Wcdma = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFCheck_Wcdma", string.Empty));
            Global.rfCheckConfig.NR = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFCheck_NR", string.Empty));
            Global.rfCheckConfig.analysis = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFCheck_W_analysis", string.Empty));
            Global.rfCheckConfig.aplp_rf_pd = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFCheck_W_aplp", string.Empty));

            // Flag has its own key, RFCheck_Flag, and is converted the same way as the band
            // switches. It is read independently of them, so any combination of Flag and bands can
            // be on.
            Global.rfCheckConfig.Flag = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFCheck_Flag", string.Empty));
            #endregion

            #region 功能测试项
            // Function test parameters are kept as raw text with empty fallbacks. No times, gates
            // or frequencies are parsed here, so a malformed number passes through unchanged.
            Global.funcTestCfg.LH = Notion.ProductionTools.SystemConfig.GetConfigData("LH", "");
            Global.funcTestCfg.ChargeCurrentGate = Notion.ProductionTools.SystemConfig.GetConfigData("ChargeCurrentGate", "");
            Global.funcTestCfg.TDMPort = Notion.ProductionTools.SystemConfig.GetConfigData("TDMPort", "");
            Global.funcTestCfg.SamplingFrequency = Notion.ProductionTools.SystemConfig.GetConfigData("SamplingFrequency", "");
            Global.funcTestCfg.TestTime = Notion.ProductionTools.SystemConfig.GetConfigData("TestTime", "");
            Global.funcTestCfg.Cycliclightingled = Notion.ProductionTools.SystemConfig.GetConfigData("Cycliclightingled", "");
            Global.funcTestCfg.AdminKeyValue = Notion.ProductionTools.SystemConfig.GetConfigData("AdminKeyValue", string.Empty);
            Global.funcTestCfg.LockPnCode = Notion.ProductionTools.SystemConfig.GetConfigData("LockPnCode", string.Empty);
            Global.funcTestCfg.QueryInterfaceOfKeytest = Notion.ProductionTools.SystemConfig.GetConfigData("QueryInterfaceOfKeytest", string.Empty);
            Global.funcTestCfg.CPEkeynum = Notion.ProductionTools.SystemConfig.GetConfigData("CPEkeynum", string.Empty);
            Global.funcTestCfg.KeytestTime = Notion.ProductionTools.SystemConfig.GetConfigData("KeytestTime", string.Empty);
            Global.funcTestCfg.OledtestTime = Notion.ProductionTools.SystemConfig.GetConfigData("OledtestTime", string.Empty);
            Global.funcTestCfg.LedtestTime = Notion.ProductionTools.SystemConfig.GetConfigData("LedtestTime", string.Empty);
            Global.funcTestCfg.U26CKeytest = Notion.ProductionTools.SystemConfig.GetConfigData("U26CKeytest", string.Empty);
            Global.funcTestCfg.Mifi1826test = Notion.ProductionTools.SystemConfig.GetConfigData("mifi1826test", string.Empty);
            Global.funcTestCfg.VoltageCali = Notion.ProductionTools.SystemConfig.GetConfigData("VoltageCali", string.Empty);
            // TestOrder, Banks2Pass and LedContents are each kept as one stored string; no
            // splitting into parts happens here.
            Global.funcTestCfg.TestOrder = Notion.ProductionTools.SystemConfig.GetConfigData("TestOrder", string.Empty);
            Global.funcTestCfg.Banks2Pass = Notion.ProductionTools.SystemConfig.GetConfigData("Banks2Pass", string.Empty);
            Global.funcTestCfg.LedContents = Notion.ProductionTools.SystemConfig.GetConfigData("LedContents", string.Empty);
            Global.funcTestCfg.LedtestCPSyncAP = Notion.ProductionTools.SystemConfig.GetConfigData("LedtestCPSyncAP", string.Empty);
            Global.funcTestCfg.AltairCpLedNum = Notion.ProductionTools.SystemConfig.GetConfigData("AltairCpLedNum", string.Empty);
            Global.funcTestCfg.MTK1826led = Notion.ProductionTools.SystemConfig.GetConfigData("MTK1826led", string.Empty);
            // CameraCheckled and CheckledOnOnly read the keys CameraTestLED and
            // CameraCheckLEDOnOnly, whose names differ from the fields.
            Global.funcTestCfg.CameraCheckled = Notion.ProductionTools.SystemConfig.GetConfigData("CameraTestLED", string.Empty);
            Global.funcTestCfg.CheckledOnOnly = Notion.ProductionTools.SystemConfig.GetConfigData("CameraCheckLEDOnOnly", string.Empty);

            // Scan-type and database check options, kept as raw text like the rest of funcTestCfg.
            Global.funcTestCfg.AutoTestKey = Notion.ProductionTools.SystemConfig.GetConfigData("AutoTestKey", string.Empty);
            Global.funcTestCfg.Check_Scan_Type = Notion.ProductionTools.SystemConfig.GetConfigData("Check_Scan_Type", string.Empty);
            Global.funcTestCfg.Check_SN_FromDB = Notion.ProductionTools.SystemConfig.GetConfigData("Check_SN_FromDB", string.Empty);
            Global.funcTestCfg.Check_WIFIKEY_FromDB = Notion.ProductionTools.SystemConfig.GetConfigData("Check_WIFIKEY_FromDB", string.Empty);
            Global.funcTestCfg.Check_SSID_FromDB = Notion.ProductionTools.SystemConfig.GetConfigData("Check_SSID_FromDB", string.Empty);
            #endregion

            #region 单项读取项
            // Switches for items that can be run as separate single operations, each true only for
            // an exact "YES".
            Global.singleRead.pcbasn = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_PCBASN_Single", string.Empty));
            Global.singleRead.sn = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_SN_Single", string.Empty));
            Global.singleRead.imei = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_IMEI_Single", string.Empty));
            Global.singleRead.wifimac = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_WIFIMAC_Single", string.Empty));
            // These three R_WIFIMAC keys set fields on Global.singleWrite, not singleRead, even
            // though they sit among the single read switches and use R_ key names.
            Global.singleWrite.wifimac_fast = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_WIFIMAC_FAST_Single", string.Empty));
            Global.singleWrite.wifimac_2gmrd = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_WIFIMAC_2G_Single", string.Empty));
            Global.singleWrite.wifimac_5gmrd = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_WIFIMAC_5G_Single", string.Empty));
            Global.singleRead.g5wifimac = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_5GWIFIMAC_Single", string.Empty));
            // R_VER_Single sets cpver, while R_APVER_Single sets apver.
            Global.singleRead.cpver = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_VER_Single", string.Empty));
            Global.singleRead.apver = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_APVER_Single", string.Empty));
            Global.singleRead.onekey_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("onekey_Single", string.Empty));
            Global.singleRead.R_5GWIFIKEY_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_5GWIFIKEY_Single", string.Empty));
            Global.singleRead.R_5GSSID_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_5GSSID_Single", string.Empty));
            Global.singleRead.R_5GWIFI_Strength_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_5GWIFI_Strength_Single", string.Empty));
            Global.singleRead.R_SSID_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_SSID_Single", string.Empty));
            Global.singleRead.R_WIFIKEY_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_WIFIKEY_Single", string.Empty));
            Global.singleRead.R_Band_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_Band_Single", string.Empty));
            Global.singleRead.R_Banks_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_Banks_Single", string.Empty));
            Global.singleRead.R_SIM_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_SIM_Single", string.Empty));
            Global.singleRead.R_SD_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_SD_Single", string.Empty));
            Global.singleRead.R_WIFI_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_WIFI_Single", string.Empty));
            Global.singleRead.R_5GWIFI_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_5GWIFI_Single", string.Empty));
            Global.singleRead.R_WIFI_Strength_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_WIFI_Strength_Single", string.Empty));
            Global.singleRead.R_Charger_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_Charger_Single", string.Empty));
            Global.singleRead.R_ICCID_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_ICCID_Single", string.Empty));
            Global.singleRead.Oled_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Oled_Single", string.Empty));
            Global.singleRead.Led_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Led_Single", string.Empty));
            Global.singleRead.Keytest_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Keytest_Single", string.Empty));
            // RFCheck_Single and RFRSSI_Single are their own keys, separate from the per-band
            // rfCheckConfig switches, so turning one on does not enable any band.
            Global.singleRead.RFCheck_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFCheck_Single", string.Empty));
            Global.singleRead.RFRSSI_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFRSSI_Single", string.Empty));
            Global.singleRead.CalBanks_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CalBanks_Single", string.Empty));
            Global.singleRead.NonCalBanks_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("NonCalBanks_Single", string.Empty));
            Global.singleRead.R_CalBanks_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_CalBanks_Single", string.Empty));
            Global.singleRead.Sinagle_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Sinagle_Single", string.Empty));
            Global.singleRead.NonSinagle_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("NonSinagle_Single", string.Empty));
            Global.singleRead.R_Sinagle_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_Sinagle_Single", string.Empty));
            Global.singleRead.Production_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Production_Single", string.Empty));
            Global.singleRead.NonProduction_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("NonProduction_Single", string.Empty));
            Global.singleRead.R_Mode_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_Mode_Single", string.Empty));
            Global.singleRead.LockPn_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("LockPn_Single", string.Empty));
            Global.singleRead.UnLockPn_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("UnLockPn_Single", string.Empty));
            Global.singleRead.R_LockPn_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_LockPn_Single", string.Empty));
            Global.singleRead.CheckWIFICAL_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CheckWIFICAL_Single", string.Empty));

            // The later single switches follow the same exact-"YES" rule, and any other text
            // leaves the switch false.
            Global.singleRead.OpenWIFICAL_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("OpenWIFICAL_Single", string.Empty));
            Global.singleRead.OpenATE_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("OpenATE_Single", string.Empty));
            Global.singleRead.CloseATE_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CloseATE_Single", string.Empty));
            Global.singleRead.CheckATE_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CheckATE_Single", string.Empty));
            Global.singleRead.Restart_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Restart_Single", string.Empty));
            Global.singleRead.Reset_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Reset_Single", string.Empty));
            Global.singleRead.ReadRSSI_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("ReadRSSI_Single", string.Empty));
            Global.singleRead.USB_Single = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("USB_Single", string.Empty));

            #endregion

            #region 一键读取项
            // Switches for the one-key sequence, using the same exact-"YES" rule. The first fields
            // (pcbasn, sn, imei, CpVer, ApVer) drop the key's R_ prefix and _Onekey suffix, while
            // later ones keep them, so match on the key string.
            Global.oneKeyRead.pcbasn = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_PCBASN_Onekey", string.Empty));
            Global.oneKeyRead.sn = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_SN_Onekey", string.Empty));
            Global.oneKeyRead.imei = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_IMEI_Onekey", string.Empty));
            Global.oneKeyRead.wifimac = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_WIFIMAC_Onekey", string.Empty));
            Global.oneKeyRead.g5wifimac = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_5GWIFIMAC_Onekey", string.Empty));
            Global.oneKeyRead.CpVer = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_VER_Onekey", string.Empty));
            Global.oneKeyRead.ApVer = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_APVER_Onekey", string.Empty));
            Global.oneKeyRead.CheckTypeA_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CheckTypeA_Onekey", string.Empty));
            Global.oneKeyRead.CheckNAL_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CheckNAL_Onekey", string.Empty));
            Global.oneKeyRead.CheckDeviceModel_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CheckDeviceModel_Onekey", string.Empty));
            Global.oneKeyRead.CheckCustomerCode_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CheckCustomerCode_Onekey", string.Empty));
            Global.oneKeyRead.CheckShortCode_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CheckShortCode_Onekey", string.Empty));
            // CheckWIFICAL is the one entry in this group kept as raw text, with "" as fallback,
            // instead of being converted to a bool.
            Global.oneKeyRead.CheckWIFICAL = Notion.ProductionTools.SystemConfig.GetConfigData("CheckWIFICAL", "");
            // Changeinter reads a key without the _Onekey suffix that its neighbours use.
            Global.oneKeyRead.Changeinter = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Changeinter", string.Empty));
            Global.oneKeyRead.VCardID = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_VCardID_Onekey", string.Empty));
            Global.oneKeyRead.ChipID = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_ChipID_Onekey", string.Empty));
            Global.oneKeyRead.PS09 = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("PS09_Onekey", string.Empty));
            Global.oneKeyRead.W_WIFIPower_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("W_WIFIPower_Onekey", string.Empty));
            Global.oneKeyRead.ReadCPVerOwn = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("ReadCPVerOwn", string.Empty));
            Global.oneKeyRead.ReadADC = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("ReadADC", string.Empty));
            Global.oneKeyRead.ReadMMI = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("ReadMMI", string.Empty));
            Global.oneKeyRead.check_ESIM3_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("check_ESIM3_Onekey", string.Empty));
            Global.oneKeyRead.check_ESIM2_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("check_ESIM2_Onekey", string.Empty));
            Global.oneKeyRead.check_ESIM_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("check_ESIM_Onekey", string.Empty));
            // The JointTest eSIM switches are separate keys from the _Onekey eSIM switches above,
            // so enabling one kind does not enable the other.
            Global.oneKeyRead.check_ESIM3_JointTest = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("check_ESIM3_JointTest", string.Empty));
            Global.oneKeyRead.check_ESIM2_JointTest = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("check_ESIM2_JointTest", string.Empty));
            Global.oneKeyRead.check_ESIM_JointTest = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("check_ESIM_JointTest", string.Empty));
            Global.oneKeyRead.check_ip_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("check_ip_Onekey", string.Empty));
            Global.oneKeyRead.R_5GWIFIKEY_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_5GWIFIKEY_Onekey", string.Empty));
            Global.oneKeyRead.R_5GSSID_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_5GSSID_Onekey", string.Empty));
            Global.oneKeyRead.R_5GWIFI_Strength_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_5GWIFI_Strength_Onekey", string.Empty));
            Global.oneKeyRead.R_SSID_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_SSID_Onekey", string.Empty));
            Global.oneKeyRead.R_WIFIKEY_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_WIFIKEY_Onekey", string.Empty));
            Global.oneKeyRead.R_Band_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_Band_Onekey", string.Empty));
            Global.oneKeyRead.R_BandLte_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_BandLte_Onekey", string.Empty));
            Global.oneKeyRead.R_Banks_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_Banks_Onekey", string.Empty));
            Global.oneKeyRead.R_SIM_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_SIM_Onekey", string.Empty));
            Global.oneKeyRead.R_SD_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_SD_Onekey", string.Empty));
            Global.oneKeyRead.R_WIFI_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_WIFI_Onekey", string.Empty));
            Global.oneKeyRead.R_5GWIFI_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_5GWIFI_Onekey", string.Empty));
            Global.oneKeyRead.R_WIFI_Strength_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_WIFI_Strength_Onekey", string.Empty));
            Global.oneKeyRead.R_Charger_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_Charger_Onekey", string.Empty));
            Global.oneKeyRead.R_ICCID_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_ICCID_Onekey", string.Empty));
            Global.oneKeyRead.OledTest_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("OledTest_Onekey", string.Empty));
            Global.oneKeyRead.LedTest_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("LedTest_Onekey", string.Empty));
            Global.oneKeyRead.Keytest_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Keytest_Onekey", string.Empty));
            // As in the single group, RFCheck_Onekey and RFRSSI_Onekey have their own keys and do
            // not depend on the per-band RF switches.
            Global.oneKeyRead.RFCheck_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFCheck_Onekey", string.Empty));
            Global.oneKeyRead.RFRSSI_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("RFRSSI_Onekey", string.Empty));
            Global.oneKeyRead.CalBanks_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CalBanks_Onekey", string.Empty));
            Global.oneKeyRead.NonCalBanks_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("NonCalBanks_Onekey", string.Empty));
            Global.oneKeyRead.R_CalBanks_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_CalBanks_Onekey", string.Empty));
            Global.oneKeyRead.Sinagle_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Sinagle_Onekey", string.Empty));
            Global.oneKeyRead.NonSinagle_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("NonSinagle_Onekey", string.Empty));
            Global.oneKeyRead.R_Sinagle_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_Sinagle_Onekey", string.Empty));
            Global.oneKeyRead.Production_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Production_Onekey", string.Empty));
            Global.oneKeyRead.NonProduction_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("NonProduction_Onekey", string.Empty));
            Global.oneKeyRead.R_Mode_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_Mode_Onekey", string.Empty));
            Global.oneKeyRead.LockPn_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("LockPn_Onekey", string.Empty));
            Global.oneKeyRead.UnLockPn_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("UnLockPn_Onekey", string.Empty));
            Global.oneKeyRead.R_LockPn_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("R_LockPn_Onekey", string.Empty));
           
            // Open, close and check of ATE are separate switches. The configuration can enable any
            // combination of them, and this method does not compare them.
            Global.oneKeyRead.OpenATE_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("OpenATE_Onekey", string.Empty));
            Global.oneKeyRead.CloseATE_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CloseATE_Onekey", string.Empty));
            Global.oneKeyRead.CheckATE_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CheckATE_Onekey", string.Empty));
            Global.oneKeyRead.Restart_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Restart_Onekey", string.Empty));
            Global.oneKeyRead.Reset_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Reset_Onekey", string.Empty));
            Global.oneKeyRead.ReadRSSI_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("ReadRSSI_Onekey", string.Empty));
            Global.oneKeyRead.ChargingCurrnet_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("ChargingCurrnet_Onekey", string.Empty));
            // USB, UART1 and UART2 read keys with an _Onekey suffix. BTCheck and
            // checkBattery_Onekey read the keys BTCheck and CheckBattery, which have no suffix.
            Global.oneKeyRead.USB = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("USB_Onekey", string.Empty));
            Global.oneKeyRead.CloseSSH_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CloseSSH_Onekey", string.Empty));
            Global.oneKeyRead.UART1 = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("UART1_Onekey", string.Empty));
            Global.oneKeyRead.UART2 = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("UART2_Onekey", string.Empty));
            Global.oneKeyRead.BTCheck = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("BTCheck", string.Empty));
            Global.oneKeyRead.checkBattery_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CheckBattery", string.Empty));
            Global.oneKeyRead.Network1803_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Network1803_Onekey", string.Empty));
            Global.oneKeyRead.CheckBrLanIP_Onekey = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CheckBrLanIP_Onekey", string.Empty));
            // Although these lines sit in the one-key region, they assign funcTestCfg parameters,
            // not switches, and keep the stored text.
            Global.funcTestCfg.UART1 = Notion.ProductionTools.SystemConfig.GetConfigData("UART1", string.Empty);
            Global.funcTestCfg.UART2 = Notion.ProductionTools.SystemConfig.GetConfigData("UART2", string.Empty);
            Global.funcTestCfg.AutoTestKeyPort = Notion.ProductionTools.SystemConfig.GetConfigData("AutoTestKeyPort", string.Empty);
            Global.funcTestCfg.esim_switch_wait = Notion.ProductionTools.SystemConfig.GetConfigData("esim_switch_wait", string.Empty);
            // Some of these parameters fall back to non-empty text ("0", "16", "3200", "4250"), so
            // a missing key still yields numeric text. esim_switch_wait, by contrast, falls back
            // to an empty string.
            Global.funcTestCfg.imei_scan_wait = Notion.ProductionTools.SystemConfig.GetConfigData("imei_scan_wait", "0");
            Global.funcTestCfg.ChipIDigit = Notion.ProductionTools.SystemConfig.GetConfigData("ChipIDigit", "16");
            Global.funcTestCfg.ADCmin = Notion.ProductionTools.SystemConfig.GetConfigData("ADCmin", "3200");
            // ADCmin and ADCmax are read independently, and this method does not compare one
            // against the other.
            Global.funcTestCfg.ADCmax = Notion.ProductionTools.SystemConfig.GetConfigData("ADCmax", "4250");
            #endregion

            #region 比对项
            // Comparison values kept as raw text with empty fallbacks. Several fields differ from
            // their keys: CheckCPVerOwn reads CheckVerOwn, CheckCPVer reads Check_Release_CP_Ver
            // and CheckICCID reads Check_CCID.
            Global.compareItem.CheckAPVerOwn = Notion.ProductionTools.SystemConfig.GetConfigData("CheckAPVerOwn", string.Empty);
            Global.compareItem.CheckAPVerTimeOwn = Notion.ProductionTools.SystemConfig.GetConfigData("CheckAPVerTimeOwn", string.Empty);
            Global.compareItem.CheckCPVerOwn = Notion.ProductionTools.SystemConfig.GetConfigData("CheckVerOwn", string.Empty);
            Global.compareItem.CheckCPVerTimeOwn = Notion.ProductionTools.SystemConfig.GetConfigData("CheckVerTimeOwn", string.Empty);
            Global.compareItem.CheckCPVer = Notion.ProductionTools.SystemConfig.GetConfigData("Check_Release_CP_Ver", string.Empty);
            Global.compareItem.CheckCPVerTime = Notion.ProductionTools.SystemConfig.GetConfigData("Check_Release_CP_VerTime", string.Empty);
            Global.compareItem.CheckWifiMAC = Notion.ProductionTools.SystemConfig.GetConfigData("Check_WIFIMAC", string.Empty);
            Global.compareItem.CheckIMEI = Notion.ProductionTools.SystemConfig.GetConfigData("Check_IMEI", string.Empty);
            Global.compareItem.CheckSN = Notion.ProductionTools.SystemConfig.GetConfigData("Check_SN", string.Empty);
            Global.compareItem.CheckPCBASN = Notion.ProductionTools.SystemConfig.GetConfigData("Check_PCBASN", string.Empty);
            Global.compareItem.CheckICCID = Notion.ProductionTools.SystemConfig.GetConfigData("Check_CCID", string.Empty);
            Global.compareItem.CheckVICCID = Notion.ProductionTools.SystemConfig.GetConfigData("Check_VCCID", string.Empty);
            Global.compareItem.CheckWifiKey = Notion.ProductionTools.SystemConfig.GetConfigData("Check_WIFIKEY", string.Empty);
            Global.compareItem.CheckSSID = Notion.ProductionTools.SystemConfig.GetConfigData("Check_SSID", string.Empty);
            Global.compareItem.CheckBand = Notion.ProductionTools.SystemConfig.GetConfigData("Check_Band", string.Empty);
            Global.compareItem.CheckBandLte = Notion.ProductionTools.SystemConfig.GetConfigData("Check_BandLte", string.Empty);
            Global.compareItem.CheckAPVer = Notion.ProductionTools.SystemConfig.GetConfigData("Check_Release_AP_Ver", string.Empty);
            Global.compareItem.CheckAPVerTime = Notion.ProductionTools.SystemConfig.GetConfigData("Check_Release_AP_VerTime", string.Empty);
            // CheckWIFI_Hold reads Check_SSID_Hold, and Check5GWIFI_Hold reads Check_5GSSID_Hold.
            Global.compareItem.CheckWIFI_Hold = Notion.ProductionTools.SystemConfig.GetConfigData("Check_SSID_Hold", string.Empty);
            Global.compareItem.Check5GWifiKey = Notion.ProductionTools.SystemConfig.GetConfigData("Check_5GWifiKey", string.Empty);
            Global.compareItem.Check5GWifiMac = Notion.ProductionTools.SystemConfig.GetConfigData("Check_5GWifiMAC", string.Empty);
            Global.compareItem.Check5GSSID = Notion.ProductionTools.SystemConfig.GetConfigData("Check_5GSSID", string.Empty);
            Global.compareItem.Check5GWIFI_Hold = Notion.ProductionTools.SystemConfig.GetConfigData("Check_5GSSID_Hold", string.Empty);
            // Per-generation RSSI comparison values, plus CheckRSSI_Hold, all kept as raw text.
            Global.compareItem.Check2GRSSI = Notion.ProductionTools.SystemConfig.GetConfigData("Check_2G_RSSI", string.Empty);
            Global.compareItem.Check3GRSSI = Notion.ProductionTools.SystemConfig.GetConfigData("Check_3G_RSSI", string.Empty);
            Global.compareItem.Check4GRSSI = Notion.ProductionTools.SystemConfig.GetConfigData("Check_4G_RSSI", string.Empty);
            Global.compareItem.CheckRSSI_Hold = Notion.ProductionTools.SystemConfig.GetConfigData("Check_RSSI_Hold", string.Empty);
            // The three eSIM hold values are first read exactly as stored and then rewritten just
            // below.
            Global.compareItem.CheckeSIM1_Hold = Notion.ProductionTools.SystemConfig.GetConfigData("CheckeSIM1_Hold", string.Empty);
            Global.compareItem.CheckeSIM2_Hold = Notion.ProductionTools.SystemConfig.GetConfigData("CheckeSIM2_Hold", string.Empty);
            Global.compareItem.CheckeSIM3_Hold = Notion.ProductionTools.SystemConfig.GetConfigData("CheckeSIM3_Hold", string.Empty);
            // Each full-width semicolon (；) in the three eSIM hold values is replaced by an ASCII
            // semicolon, so text typed with either character ends up with one separator. Example:
            // "A；B;C" becomes "A;B;C". This step must follow the three reads above.
            Global.compareItem.CheckeSIM1_Hold = Global.compareItem.CheckeSIM1_Hold.Replace("；", ";");
            Global.compareItem.CheckeSIM2_Hold = Global.compareItem.CheckeSIM2_Hold.Replace("；", ";");
            Global.compareItem.CheckeSIM3_Hold = Global.compareItem.CheckeSIM3_Hold.Replace("；", ";");
            // CheckMMI_Hold and CheckBatteryPower_Hold are kept exactly as stored, without the
            // semicolon replacement.
            Global.compareItem.CheckMMI_Hold = Notion.ProductionTools.SystemConfig.GetConfigData("CheckMMI_Hold", string.Empty);           
            Global.compareItem.CheckBatteryPower_Hold = Notion.ProductionTools.SystemConfig.GetConfigData("CheckBatteryPower_Hold", string.Empty);
            #endregion

            #region CPE合站配置项
            // Combined-workstation switches, each true only for an exact "YES". The names describe
            // which step each option is tied to, but this method only records the switches.
            Global.combinedworkstation.CW_PROD1_Before_Onekey_W = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_PROD1_Before_Onekey_W", string.Empty));
            Global.combinedworkstation.CW_RIMEI_Before_Onekey_W = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_RIMEI_Before_Onekey_W", string.Empty));
            Global.combinedworkstation.CW_W_WIFIMAC_FromDB_After_W_IMEI_ACCESS = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_W_WIFIMAC_FromDB_After_W_IMEI_ACCESS", string.Empty));
            Global.combinedworkstation.CW_W_5GMAC_FromDB_After_W_IMEI_ACCESS = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_W_5GMAC_FromDB_After_W_IMEI_ACCESS", string.Empty));
            Global.combinedworkstation.CW_W_SN_FromDB_After_W_IMEI_ACCESS = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_W_SN_FromDB_After_W_IMEI_ACCESS", string.Empty));
            Global.combinedworkstation.Write_NAL_FromDB = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Write_NAL_FromDB", string.Empty));
            Global.combinedworkstation.Write_DeviceModel_FromDB = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Write_DeviceModel_FromDB", string.Empty));
            Global.combinedworkstation.Write_CustomerCode_FromDB = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Write_CustomerCode_FromDB", string.Empty));
            Global.combinedworkstation.Write_ShortCode_FromDB = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("Write_ShortCode_FromDB", string.Empty));
            Global.combinedworkstation.CW_W_VICCID_FromDB_After_W_IMEI_ACCESS = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_W_VICCID_FromDB_After_W_IMEI_ACCESS", string.Empty));
            Global.combinedworkstation.CW_W_PCBASN_After_W_IMEI_ACCESS = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_W_PCBASN_After_W_IMEI_ACCESS", string.Empty));
            // PCBASNPrefix, cw_defaut_mac_prefix_smt and cw_FuncTestResetWaitTime are the text
            // values in this group, kept as stored with empty fallbacks, so no default prefix or
            // wait time is supplied here.
            Global.combinedworkstation.PCBASNPrefix = Notion.ProductionTools.SystemConfig.GetConfigData("PCBASNPrefix", string.Empty);
            Global.combinedworkstation.CW_W_5GWIFIMAC_After_W_PCBASN_SMT = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_W_5GWIFIMAC_After_W_PCBASN_SMT", string.Empty));
            Global.combinedworkstation.CW_W_SN_After_W_PCBASN_SMT = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_W_SN_After_W_PCBASN_SMT", string.Empty));
            Global.combinedworkstation.CW_W_WIFIMAC_After_W_PCBASN_SMT = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_W_WIFIMAC_After_W_PCBASN_SMT", string.Empty));
            Global.combinedworkstation.cw_defaut_mac_prefix_smt = Notion.ProductionTools.SystemConfig.GetConfigData("cw_defaut_mac_prefix_smt", string.Empty);
            // CW_PROD0_After_Onekey_W and CW_PROD1_Before_Onekey_W are separate keys, so either,
            // both or neither can be on.
            Global.combinedworkstation.CW_PROD0_After_Onekey_W = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_PROD0_After_Onekey_W", string.Empty));
            Global.combinedworkstation.CW_Reset_After_FuncTest = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_Reset_After_FuncTest", string.Empty));
            Global.combinedworkstation.cw_FuncTestResetWaitTime = Notion.ProductionTools.SystemConfig.GetConfigData("cw_FuncTestResetWaitTime", string.Empty);
            Global.combinedworkstation.CW_ClearUI_After_FuncTestReset = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_ClearUI_After_FuncTestReset", string.Empty));
            Global.combinedworkstation.CW_WaitReset_UntilSucess = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("CW_WaitReset_UntilSucess", string.Empty));
            // chkWifiStatus_After_Onekey_W is the last value loaded from the configuration store
            // before the item lists are built.
            Global.combinedworkstation.chkWifiStatus_After_Onekey_W = "YES".Equals(Notion.ProductionTools.SystemConfig.GetConfigData("chkWifiStatus_After_Onekey_W", string.Empty));
            #endregion


            //显示项目配置,必要先放配置项后，加载配置相关判定项,比如CPE测试项
            ShowOnekey();
            // ShowSingle runs right after ShowOnekey, once every group above is loaded but before
            // the platform override below. Anything either method reads from CPECloseSSH,
            // CPEKingKey or OpenWrt is therefore still the stored value, not the blanked one.
            ShowSingle();

            #region 外挂参数判定
            // On AraLTE, MarlinLTE, AFSM730_B and CM730 the three CPE options are forced to empty
            // text, whatever the configuration says. Example: with OpenWrt stored as "YES", a
            // CM730 station ends up with OpenWrt "" after this block, while any other platform
            // keeps "YES".
            if ((Global.platformType == PlatformType.AraLTE
                    || Global.platformType == PlatformType.MarlinLTE
                    || Global.platformType == PlatformType.AFSM730_B
                )
                || Global.platformType == PlatformType.CM730)
            {
                Global.appConfig.CPECloseSSH = "";
                Global.appConfig.CPEKingKey = "";
                Global.appConfig.OpenWrt = "";
            }
            #endregion

            // toolType is read as a number with fallback 0, and the matching menu item is clicked
            // through PerformClick, which raises the item's Click event as a user click would.
            // This runs last, so those handlers start only after every setting above is loaded.
            toolType = Notion.ProductionTools.SystemConfig.GetConfigData("toolType", 0);
            // Values 0, 1 and 2 each click one item. Any other number, such as 3 or -1, matches no
            // branch, so no handler is run from here.
            if (toolType == 0)
            {
                //SMT工作站
                SMTMenuItem.PerformClick();
            }
            else if (toolType == 1)
            {
                //组装工作站
                AssemMenuItem.PerformClick();
            }
            else if (toolType == 2)
            {
                //检验工作站
                CheckMenuItem.PerformClick();
            }
        }
        #endregion
    }
}
