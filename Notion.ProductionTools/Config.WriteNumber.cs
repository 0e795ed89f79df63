/*
 * Holds the plain setting classes shared by the production tools: joint (MES) settings,
 * number-writing steps, single-item button switches, one-key read items, auto-clear boxes, compare
 * rules, SSH settings and general program settings. They are only fields with defaults, filled by
 * code that reads the config file, as Program.InitGlobal does for JointConfig. Several switches
 * are strings rather than bools, and the code shown turns such a switch on only for the exact text
 * "YES".
 */
using Notion.ProductionTools.AllEnum;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 联机测试 (MES) 配置
    /// </summary>
    public partial class JointConfig
    {
        /// <summary>
        /// 写号握手接口 (接在 InterfaceAddress 之后)
        /// </summary>
        public const string WriteNum = "/interface/WriteNum";
        /// <summary>
        /// Set by InitGlobal, and true only when the JointTestMode key is exactly "YES".
        /// </summary>
        public bool JointTestMode = false;
        public string InterfaceAddress = string.Empty;
        public string ProjectName = string.Empty;
        public string SubProjectName = string.Empty;
        public string Batch = string.Empty;
        /// <summary>
        /// WorkNumber, ProjectName, SubProjectName and Batch are sent as workStation, proName,
        /// subProName and batch in the one-key pass report.
        /// </summary>
        public string WorkNumber = string.Empty;
        public string Operator = string.Empty;
        public string DeviceID = string.Empty;
    }

    /// <summary>
    /// 写号配置 (一键写号的步骤)
    /// </summary>
    public partial class WriteNumCfg
    {
        public string SN_Length = string.Empty;
        public string defaut_mac_prefix = string.Empty;
        /// <summary>
        /// 光标初始位置: SN / PCBASN / 其他为 IMEI
        /// </summary>
        public string CosurFocus = "IMEI";
        public string ClearUI = string.Empty;
        public string OnlyWIMEI14 = string.Empty;
        /// <summary>
        /// The bool step switches default to false, so each step stays off unless the config turns
        /// it on.
        /// </summary>
        public bool SMT_Onekey, ACCESS_Onekey;
        public bool W_SN_after_PCBASN, W_MAC_after_PCBASN, W_WIFIMAC_after_PCBASN, W_5GWIFIMAC_After_PCBASN, W_MAC_after_SN;
        public bool SMT_W_IMEI, SMT_W_PCBASN;
        public bool W_WIFIMAC_FromDB_After_W_IMEI, W_MAC_FromDB_After_W_IMEI, W_SN_FromDB_After_W_IMEI, W_brlanIP_FromDB_After_W_IMEI;
        public bool R_PCBASN_Before_W_IMEI, W_PCBASN_After_W_SN, only_Write_MTK_MAC, CalibrateAfterOnekeyW;
        public bool Check_CpVer_Before_Onekey_W, Check_ApVer_Before_Onekey_W, ReadIMEI_Before_Onekey_W;
        public bool Restart_After_Onekey_W, Reset_After_Onekey_W, PROD1_After_Onekey_W, PROD0_After_Onekey_W;
    }

    /// <summary>
    /// 单项读取按钮开关
    /// </summary>
    public partial class SingleRead
    {
        public bool pcbasn, sn, imei, wifimac, g5wifimac, cpver, apver, onekey_Single;
        public bool Production_Single, NonProduction_Single, R_Mode_Single;
    }

    /// <summary>
    /// 单项写入按钮开关
    /// </summary>
    public partial class SingleWrite
    {
        public bool pcbasn, sn, imei, mac, wifimac, wifimac_fast, g5wifimac, onekey_Single, wifimac_2gmrd, wifimac_5gmrd;
    }

    /// <summary>
    /// 一键读取项
    /// </summary>
    public partial class OneKeyRead
    {
        public bool VCardID, pcbasn, sn, imei, CheckBrLanIP_Onekey, wifimac, g5wifimac, CpVer, ApVer, ReadCPVerOwn, ReadAPVerOwn;
    }

    /// <summary>
    /// 写号后自动清空的输入框
    /// </summary>
    public partial class AutoClear
    {
        public bool pcbasn, imei, sn, brlanIP, wifimac, g5wifimac;
    }

    /// <summary>
    /// 比对项: 读取值应等于的期望值 (空为不比对)
    /// </summary>
    public partial class CompareItem
    {
        /// <summary>
        /// CheckSN, CheckPCBASN, CheckWifiMAC, CheckBand and CheckBandLte are the rules passed to
        /// ReadValue by the matching read items.
        /// </summary>
        public string CheckAPVer = string.Empty, CheckAPVerTime = string.Empty, CheckCPVer = string.Empty, CheckCPVerTime = string.Empty;
        public string CheckAPVerOwn = string.Empty, CheckAPVerTimeOwn = string.Empty, CheckCPVerOwn = string.Empty, CheckCPVerTimeOwn = string.Empty;
        public string CheckPCBASN = string.Empty, CheckSN = string.Empty, CheckIMEI = string.Empty, CheckWifiMAC = string.Empty, Check5GWifiMac = string.Empty;
        public string CheckBand = string.Empty, CheckBandLte = string.Empty;
    }

    /// <summary>
    /// SSH 配置: 写号工具读取的项 (设置文件 sshGateway/ModuleGateway/sshUserName/sshPassword/sshPort/wifiMode)
    /// </summary>
    public partial class SshConfig
    {
        /// <summary>
        /// CPE 网关地址
        /// </summary>
        public string Gateway = string.Empty;
        /// <summary>
        /// 模块网关地址
        /// </summary>
        public string ModuleGateway = string.Empty;
        public string UserName = string.Empty;
        public string Password = string.Empty;
        /// <summary>
        /// 22 is the standard SSH port.
        /// </summary>
        public int port = 22;
        public WIFIModeType wifiMode = WIFIModeType.WIFI2G;
    }

    /// <summary>
    /// 程序配置: 写号工具读取的项 (设置文件中的同名键)
    /// </summary>
    public partial class AppConfig
    {
        public int CountFail, CountSuccess, PromptrepeatWaitTime;
        public bool DialogTips, pbkdf2;
        /// <summary>
        /// This is the database format for the read database, and it defaults to Access 2007.
        /// </summary>
        public MDBType DBVerForRead = MDBType.Access2007;
        /// <summary>
        /// DbNameForRead is a file name under the program's base directory; TestVerifyIMEI fails at
        /// once when it is empty.
        /// </summary>
        public string DbNameForRead = string.Empty, TableNameForRead = string.Empty, chkIMEIResource = string.Empty;
        public string WebUIpwd = string.Empty, LanMAC = string.Empty, CPECloseSSH = string.Empty, SDIO3 = string.Empty;
        public string PowerBank = string.Empty, BandConfirmation = string.Empty, checkSlic = string.Empty, P50NewRule = string.Empty;
        // ATCmdUnLock: AT 解锁指令
        public string WifiTranscode = string.Empty, checkRICCID = string.Empty, VoicePrompt = string.Empty, ATCmdUnLock = string.Empty;
        // useMDB: 是否使用 Access 号码库 (YES/NO)
        public string FlashBP = string.Empty, useMDB = string.Empty, MDBPassword = string.Empty, check_asrflag = string.Empty;
        /// <summary>
        /// COMWaitTime and SSHWaitTime, like ResetWaitTime below, are held as text with defaults of
        /// 1 and 0, so any code that uses them must parse them.
        /// </summary>
        public string cksum_value = string.Empty, MACSplit = ":", COMWaitTime = "1", SSHWaitTime = "1", KingKey = string.Empty;
        public string CPEKingKey = string.Empty, GetIMEI = string.Empty, ResetWaitTime = "0", OpenWrt = string.Empty, https = string.Empty;
        public string P28BRARANIX = string.Empty, WebUIUser = string.Empty, WebUIPassWord = string.Empty, IMEI14 = string.Empty;
    }
}
