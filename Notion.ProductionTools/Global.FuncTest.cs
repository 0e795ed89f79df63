/*
 * Holds the process-wide settings objects for functional testing, together with small helpers that
 * the test steps call. The static fields create one shared instance each of the test, RF-check and
 * combined-workstation settings, and other code reads and fills these instances. The config
 * classes keep their values as plain fields, mostly strings and flags. Their Get methods turn a
 * string field into an int and use a fixed default when the text is not a whole number. The
 * helpers compare values read from a device against configured rules or MAC addresses, classify a
 * scanned code, ping a host and run a shell command. Each helper reports failure through its
 * return value or an output string instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Notion.ProductionTools.AllEnum;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 全局变量: 功能测试工具 (FuncTestTools) 用到的成员
    /// </summary>
    public partial class Global
    {
        /// <summary>
        /// Created once when Global is first used. Every caller gets the same object, so a value
        /// one part of the program sets is what every other part reads.
        /// </summary>
        public static FuncTestCfg funcTestCfg = new FuncTestCfg();
        public static RFCheckConfig rfCheckConfig = new RFCheckConfig();
        public static CombinedWorkstation combinedworkstation = new CombinedWorkstation();

        #region 工具管控
        /// <summary>
        /// 受管控的工具: 只有连接的模块版本属于授权客户时才可使用
        /// </summary>
        public static bool Controlled = true;
        /// <summary>
        /// 授权客户 (模块 CP 版本中包含其 ID 或名称的一段)
        /// </summary>
        public static string CustomerID = "NTCUST-0000";
        /// <summary>
        /// The customer ID and name are fixed strings.
        /// </summary>
        public static string CustomerName = "LicensedCustomer_NTLC";
        /// <summary>
        /// 管控校验通过 (ControlVerity 设置)
        /// </summary>
        public static bool ControlPass = false;
        public static bool ControlWrite = false;
        #endregion

        /// <summary>
        /// 联机抽检 (MES getProConfig 的 funSpotCheck)
        /// </summary>
        public static bool funSpotCheck = false;
        /// <summary>
        /// AT 解锁密钥 (GetAuth)
        /// </summary>
        public static AuthEntity auth = null;
        /// <summary>
        /// CPE 上添加的测试用户的密码 (设置 test_passwd; 用时读取, 设置文件夹由 Program.Main 定下之后)
        /// </summary>
        public static string test_passwd
        {
            // Reads the setting on every access, with no cached copy. A change to the setting
            // shows up at the next read, and when the key is absent the value is an empty string.
            get { return SystemConfig.GetConfigData("test_passwd", string.Empty); }
        }

        /// <summary>
        /// 读取 AT 解锁密钥 (设置文件 ATUnlock16front / ATUnlock16back)
        /// </summary>
        public static AuthEntity GetAuth()
        {
            // Builds a new object on each call from the two settings and does not store it in the
            // auth field. A caller that wants it kept must assign it there. A missing key gives an
            // empty string for that half.
            return new AuthEntity
            {
                ATUnlock16front = SystemConfig.GetConfigData("ATUnlock16front", string.Empty),
                ATUnlock16back = SystemConfig.GetConfigData("ATUnlock16back", string.Empty)
            };
        }

        /// <summary>
        /// 比对: rule 以 ; 分隔多项, 一项为确定值, "起:止" 号段 (同长度比较), 或以 * 结尾的前缀; 符合任一项即通过
        /// </summary>
        public static bool CheckCompareItem(string value, string rule)
        {
            // A null value or a null rule never matches.
            if (value == null || rule == null)
                return false;
            // Turns full-width semicolons into ASCII ones before splitting, so both separators
            // work. Empty items are dropped, so an empty rule has no items and the method returns
            // false.
            foreach (string item in rule.Replace("；", ";").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Items are trimmed, so spaces around separators do not matter.
                string one = item.Trim();
                // Prefix item: "X*" matches any value that starts with "X". A lone "*" trims to an
                // empty prefix and so matches every value.
                if (one.EndsWith("*"))
                {
                    if (value.StartsWith(one.TrimEnd('*')))
                        return true;
                }
                else if (one.Contains(":") && !one.Contains(","))
                {
                    string[] range = one.Split(':');
                    // The range width comes from the start bound. Only that many leading
                    // characters of the value are compared, so longer values can still match by
                    // their prefix.
                    int len = range[0].Length;
                    // Both bounds must have the same length and the value must be at least that
                    // long. Ordinal comparison works character by character. Example: rule
                    // "AB100:AB199" and value "AB150XYZ" give width 5 and prefix "AB150", which
                    // lies between the bounds, so the method returns true.
                    if (value.Length >= len && range[1].Length == len
                        && string.CompareOrdinal(value.Substring(0, len), range[0]) >= 0
                        && string.CompareOrdinal(value.Substring(0, len), range[1]) <= 0)
                        return true;
                }
                else if (value == one)
                {
                    // The first item that matches ends the loop, so the order of items does not
                    // change the result.
                    return true;
                }
            }
            // No item matched.
            return false;
        }

        /// <summary>
        /// 比对两个 MAC (不分大小写, 不计分隔符 : - .)
        /// </summary>
        public static bool CheckCompareMAC(string readMac, string dbMac)
        {
            // A null on either side counts as a mismatch.
            if (readMac == null || dbMac == null)
                return false;
            // Removes colons, hyphens, dots and whitespace, then uppercases. Example:
            // "aa:bb:cc:dd:ee:ff" and "AABB.CCDD.EEFF" both become "AABBCCDDEEFF" and compare
            // equal.
            Func<string, string> plain = m => Regex.Replace(m, "[:\\-\\.\\s]", string.Empty).ToUpperInvariant();
            return plain(readMac) == plain(dbMac);
        }

        /// <summary>
        /// 判断扫描值类型: 14/15 位数字为 IMEI, 否则按 SN
        /// </summary>
        public static void VerifyScanValue(string scanValue, ref SelectCondition condition)
        {
            // Null or empty gives INVALID. Otherwise exactly 14 or 15 ASCII digits give BYIMEI,
            // and anything else gives BYSN. Example: a 15-digit string is BYIMEI, while the same
            // string with one letter in it is BYSN.
            if (string.IsNullOrEmpty(scanValue))
                condition = SelectCondition.INVALID;
            else if (Regex.IsMatch(scanValue, "^[0-9]{14,15}$"))
                condition = SelectCondition.BYIMEI;
            else
                condition = SelectCondition.BYSN;
        }

        /// <summary>
        /// Ping 主机, 通时返回 "Success", 否则返回状态或错误
        /// </summary>
        public static string PingResult(string host)
        {
            // Sends nothing when no host is given.
            if (string.IsNullOrEmpty(host))
                return "No host";
            try
            {
                using (Ping ping = new Ping())
                {
                    // Waits at most 1000 ms for the reply. A timeout returns a status name such as
                    // "TimedOut" instead of throwing.
                    PingReply reply = ping.Send(host, 1000);
                    // IPStatus.Success prints as "Success", so callers can compare the text
                    // against that word.
                    return reply.Status.ToString();
                }
            }
            catch (Exception ex)
            {
                // Errors such as a host name that cannot be resolved come back as the exception
                // message, so the return value is always a string to show or log.
                return ex.Message;
            }
        }

        /// <summary>
        /// 经 cmd.exe 运行命令, output 为其输出
        /// </summary>
        public static bool Run_cmd(string cmd, ref string output)
        {
            try
            {
                // "/c" makes cmd.exe run the command and then exit. Output is redirected so it can
                // be captured without a window.
                ProcessStartInfo info = new ProcessStartInfo("cmd.exe", "/c " + cmd)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (Process p = Process.Start(info))
                {
                    Task<string> error = p.StandardError.ReadToEndAsync(); // 同时读 stderr, 以免其管道写满时子进程阻塞
                    // Standard output comes first and standard error is appended after it.
                    output = p.StandardOutput.ReadToEnd() + error.Result;
                    // Waits for exit after both streams are drained, because ExitCode can only be
                    // read once the process has ended.
                    p.WaitForExit();
                    // Success means exit code 0. Output is filled either way.
                    return p.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                // If cmd.exe cannot be started, the exception message takes the place of the
                // output.
                output = ex.Message;
                return false;
            }
        }
    }

    /// <summary>
    /// 一键测试项
    /// </summary>
    public partial class OneKeyRead
    {
        public bool BTCheck;
        public bool CalBanks_Onekey;
        public bool Changeinter;
        public bool ChargingCurrnet_Onekey;
        public bool check_ESIM2_JointTest;
        public bool check_ESIM2_Onekey;
        public bool check_ESIM3_JointTest;
        public bool check_ESIM3_Onekey;
        public bool check_ESIM_JointTest;
        public bool check_ESIM_Onekey;
        public bool check_ip_Onekey;
        public bool CheckATE_Onekey;
        public bool checkBattery_Onekey;
        public bool CheckCustomerCode_Onekey;
        public bool CheckDeviceModel_Onekey;
        public bool CheckNAL_Onekey;
        public bool CheckShortCode_Onekey;
        public bool CheckTypeA_Onekey;
        /// <summary>
        /// Unlike the boolean flags around it, this member is a string.
        /// </summary>
        public string CheckWIFICAL = string.Empty;
        public bool ChipID;
        public bool CloseATE_Onekey;
        public bool CloseSSH_Onekey;
        public bool Keytest_Onekey;
        public bool LedTest_Onekey;
        public bool LockPn_Onekey;
        public bool Network1803_Onekey;
        public bool NonCalBanks_Onekey;
        public bool NonProduction_Onekey;
        public bool NonSinagle_Onekey;
        public bool OledTest_Onekey;
        public bool OpenATE_Onekey;
        public bool Production_Onekey;
        public bool PS09;
        public bool R_5GSSID_Onekey;
        public bool R_5GWIFI_Onekey;
        public bool R_5GWIFI_Strength_Onekey;
        public bool R_5GWIFIKEY_Onekey;
        public bool R_Band_Onekey;
        public bool R_BandLte_Onekey;
        public bool R_Banks_Onekey;
        public bool R_CalBanks_Onekey;
        public bool R_Charger_Onekey;
        public bool R_ICCID_Onekey;
        public bool R_LockPn_Onekey;
        public bool R_Mode_Onekey;
        public bool R_SD_Onekey;
        public bool R_SIM_Onekey;
        public bool R_Sinagle_Onekey;
        public bool R_SSID_Onekey;
        public bool R_WIFI_Onekey;
        public bool R_WIFI_Strength_Onekey;
        public bool R_WIFIKEY_Onekey;
        public bool ReadADC;
        public bool ReadMMI;
        public bool ReadRSSI_Onekey;
        public bool Reset_Onekey;
        public bool Restart_Onekey;
        public bool RFCheck_Onekey;
        public bool RFRSSI_Onekey;
        public bool Sinagle_Onekey;
        public bool UART1;
        public bool UART2;
        public bool UnLockPn_Onekey;
        public bool USB;
        public bool W_WIFIPower_Onekey;
    }

    /// <summary>
    /// 单项读取项 (按钮是否可用)
    /// </summary>
    public partial class SingleRead
    {
        public bool CalBanks_Single;
        public bool CheckATE_Single;
        public bool CheckWIFICAL_Single;
        public bool CloseATE_Single;
        public bool Keytest_Single;
        public bool Led_Single;
        public bool LockPn_Single;
        public bool NonCalBanks_Single;
        public bool NonSinagle_Single;
        public bool Oled_Single;
        public bool OpenATE_Single;
        public bool OpenWIFICAL_Single;
        public bool R_5GSSID_Single;
        public bool R_5GWIFI_Single;
        public bool R_5GWIFI_Strength_Single;
        public bool R_5GWIFIKEY_Single;
        public bool R_Band_Single;
        public bool R_Banks_Single;
        public bool R_CalBanks_Single;
        public bool R_Charger_Single;
        public bool R_ICCID_Single;
        public bool R_LockPn_Single;
        public bool R_SD_Single;
        public bool R_SIM_Single;
        public bool R_Sinagle_Single;
        public bool R_SSID_Single;
        public bool R_WIFI_Single;
        public bool R_WIFI_Strength_Single;
        public bool R_WIFIKEY_Single;
        public bool ReadRSSI_Single;
        public bool Reset_Single;
        public bool Restart_Single;
        public bool RFCheck_Single;
        public bool RFRSSI_Single;
        public bool Sinagle_Single;
        public bool UnLockPn_Single;
        public bool USB_Single;
    }

    /// <summary>
    /// 单项写入项
    /// </summary>
    public partial class SingleWrite
    {
    }

    /// <summary>
    /// 比对项 (空为不比对)
    /// </summary>
    public partial class CompareItem
    {
        /// <summary>
        /// WIFI 信号强度门限 (dBm), 未配置时为 -100
        /// </summary>
        public int GetCheckWIFI_Hold(bool is5G)
        {
            // Picks the 5G or the 2.4G threshold text. Example: "-75" gives -75, while an empty or
            // non-numeric text gives -100.
            int value;
            return int.TryParse(is5G ? Check5GWIFI_Hold : CheckWIFI_Hold, out value) ? value : -100;
        }

        public string Check2GRSSI = string.Empty;
        public string Check3GRSSI = string.Empty;
        public string Check4GRSSI = string.Empty;
        public string Check5GSSID = string.Empty;
        public string Check5GWIFI_Hold = string.Empty;
        public string Check5GWifiKey = string.Empty;
        public string CheckBatteryPower_Hold = string.Empty;
        public string CheckeSIM1_Hold = string.Empty;
        public string CheckeSIM2_Hold = string.Empty;
        public string CheckeSIM3_Hold = string.Empty;
        public string CheckICCID = string.Empty;
        public string CheckMMI_Hold = string.Empty;
        public string CheckRSSI_Hold = string.Empty;
        public string CheckSSID = string.Empty;
        public string CheckVICCID = string.Empty;
        public string CheckWIFI_Hold = string.Empty;
        public string CheckWifiKey = string.Empty;
    }

    /// <summary>
    /// 功能测试项
    /// </summary>
    public partial class FuncTestCfg
    {
        /// <summary>
        /// Returns the default when the text is empty or not a whole number. A negative number such
        /// as "-5" is returned as it is.
        /// </summary>
        private static int ToInt(string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, out result) ? result : defaultValue;
        }

        /// <summary>
        /// 按键测试等待时间 (秒)
        /// </summary>
        public int GetKeyTestWaitTime() { return ToInt(KeytestTime, 10); }

        /// <summary>
        /// 灯测试等待时间 (秒)
        /// </summary>
        public int GetLedTestWaitTime() { return ToInt(LedtestTime, 10); }

        /// <summary>
        /// 循环点灯周期 (0 为不循环)
        /// </summary>
        public int GetCycliclightingled() { return ToInt(Cycliclightingled, 0); }

        /// <summary>
        /// 电流采样频率 (次/秒)
        /// </summary>
        public int GetSampling() { return ToInt(SamplingFrequency, 1); }

        /// <summary>
        /// 电流采样时间 (秒)
        /// </summary>
        public int GetSamplingTime() { return ToInt(TestTime, 5); }

        /// <summary>
        /// 随机码 (芯片 ID) 位数
        /// </summary>
        public int GetChipIDigit() { return ToInt(ChipIDigit, 16); }

        /// <summary>
        /// Every setting here starts as an empty string. The Get methods above treat empty text as
        /// "use the default".
        /// </summary>
        public string ADCmax = string.Empty;
        public string ADCmin = string.Empty;
        public string AdminKeyValue = string.Empty;
        public string AltairCpLedNum = string.Empty;
        public string AutoTestKey = string.Empty;
        public string AutoTestKeyPort = string.Empty;
        public string Banks2Pass = string.Empty;
        public string CameraCheckled = string.Empty;
        public string ChargeCurrentGate = string.Empty;
        public string Check_Scan_Type = string.Empty;
        public string Check_SN_FromDB = string.Empty;
        public string Check_SSID_FromDB = string.Empty;
        public string Check_WIFIKEY_FromDB = string.Empty;
        public string CheckledOnOnly = string.Empty;
        public string ChipIDigit = string.Empty;
        public string CPEkeynum = string.Empty;
        public string Cycliclightingled = string.Empty;
        public string esim_switch_wait = string.Empty;
        public string imei_scan_wait = string.Empty;
        public string KeytestTime = string.Empty;
        public string LedContents = string.Empty;
        public string LedtestCPSyncAP = string.Empty;
        public string LedtestTime = string.Empty;
        public string LH = string.Empty;
        public string LockPnCode = string.Empty;
        public string Mifi1826test = string.Empty;
        public string MTK1826led = string.Empty;
        public string OledtestTime = string.Empty;
        public string QueryInterfaceOfKeytest = string.Empty;
        public string SamplingFrequency = string.Empty;
        public string TDMPort = string.Empty;
        public string TestOrder = string.Empty;
        public string TestTime = string.Empty;
        public string U26CKeytest = string.Empty;
        public string UART1 = string.Empty;
        public string UART2 = string.Empty;
        public string USBMode = string.Empty;
        public string VoltageCali = string.Empty;
    }

    /// <summary>
    /// RF 检查项, 按频段启用
    /// </summary>
    public partial class RFCheckConfig
    {
        /// <summary>
        /// Plain on/off switches with no logic of their own.
        /// </summary>
        public bool analysis;
        public bool aplp_rf_pd;
        public bool Flag;
        public bool Gsm;
        public bool Lte;
        public bool NR;
        public bool Td;
        public bool Wcdma;
    }

    /// <summary>
    /// CPE 合站配置项
    /// </summary>
    public partial class CombinedWorkstation
    {
        /// <summary>
        /// 功能测试后恢复出厂的等待时间 (秒)
        /// </summary>
        public int GetResetWaitTime()
        {
            int value;
            // An empty or non-numeric setting gives 60 seconds.
            return int.TryParse(cw_FuncTestResetWaitTime, out value) ? value : 60;
        }

        /// <summary>
        /// Step switches for the combined workstation. They default to false, and the string fields
        /// default to empty.
        /// </summary>
        public bool chkWifiStatus_After_Onekey_W;
        public bool CW_ClearUI_After_FuncTestReset;
        public string cw_defaut_mac_prefix_smt = string.Empty;
        public string cw_FuncTestResetWaitTime = string.Empty;
        public bool CW_PROD0_After_Onekey_W;
        public bool CW_PROD1_Before_Onekey_W;
        public bool CW_Reset_After_FuncTest;
        public bool CW_RIMEI_Before_Onekey_W;
        public bool CW_W_5GMAC_FromDB_After_W_IMEI_ACCESS;
        public bool CW_W_5GWIFIMAC_After_W_PCBASN_SMT;
        public bool CW_W_PCBASN_After_W_IMEI_ACCESS;
        public bool CW_W_SN_After_W_PCBASN_SMT;
        public bool CW_W_SN_FromDB_After_W_IMEI_ACCESS;
        public bool CW_W_VICCID_FromDB_After_W_IMEI_ACCESS;
        public bool CW_W_WIFIMAC_After_W_PCBASN_SMT;
        public bool CW_W_WIFIMAC_FromDB_After_W_IMEI_ACCESS;
        public bool CW_WaitReset_UntilSucess;
        public string PCBASNPrefix = string.Empty;
        public bool Write_CustomerCode_FromDB;
        public bool Write_DeviceModel_FromDB;
        public bool Write_NAL_FromDB;
        public bool Write_ShortCode_FromDB;
    }

    /// <summary>
    /// 联机 (MES) 配置
    /// </summary>
    public partial class JointConfig
    {
    }

    /// <summary>
    /// 写号配置 (功能测试合站用到的)
    /// </summary>
    public partial class WriteNumCfg
    {
    }

    /// <summary>
    /// AppConfig
    /// </summary>
    public partial class AppConfig
    {
        /// <summary>
        /// 串口连接后的等待时间 (秒)
        /// </summary>
        public int GetCOMWaitTime()
        {
            int value;
            // An empty or non-numeric setting gives 1 second.
            return int.TryParse(COMWaitTime, out value) ? value : 1;
        }

        /// <summary>
        /// All of these are raw setting strings with no parsing in this class.
        /// </summary>
        public string checkESIM = string.Empty;
        public string checkESIM19 = string.Empty;
        public string checkESIM2 = string.Empty;
        public string checkESIM219 = string.Empty;
        public string checkESIM3 = string.Empty;
        public string checkESIM319 = string.Empty;
        public string checkSingleChipcpe = string.Empty;
        public string chkScanGetESIM = string.Empty;
        public string chkScanGetIMEI = string.Empty;
        public string chkScanGetPCBASN = string.Empty;
        public string chkSelfStart = string.Empty;
        public string ChkWlanQualityCount = string.Empty;
        public string CombinWorkstations = string.Empty;
        public string ConfirmUsermode = string.Empty;
        public string delaytime = string.Empty;
        public string DoubleSIMSwtich = string.Empty;
        public string ledtesthelptips = string.Empty;
        public string P28PLDT = string.Empty;
        public string SelfStartTime = string.Empty;
        public string SpotCheck = string.Empty;
        public string WIFIStrenthNewRule = string.Empty;
    }

    /// <summary>
    /// SshConfig
    /// </summary>
    public partial class SshConfig
    {
        /// <summary>
        /// SSHModelHelper uses this as its SSH password.
        /// </summary>
        public string ModulePassword = string.Empty;
    }
}
