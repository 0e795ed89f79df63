/*
 * Enumerations for message kinds, WiFi band, program, Access format, language, unlock-password
 * length, SIM slot, database lookup key, and production and card modes. Several enums give one
 * value more than one name, so callers that spell a name differently still get the same number.
 * The numbers, not the names, carry the meaning.
 */
namespace Notion.ProductionTools.AllEnum
{
    /// <summary>
    /// 消息类型 (调用处用到的每个名字; 同义的名字取同一个值)
    /// </summary>
    public enum MsgType
    {
        /// <summary>
        /// Names on one line share a value, so a switch on MsgType may list each value only once.
        /// ToString on such a value may return any one of its names.
        /// </summary>
        Normal = 0, Info = 0, INFO = 0, Note = 0, Tip = 0, Hint = 0, MSG_PROMPT = 0,
        Pass = 1, PASS = 1, pass = 1, Passed = 1, success = 1, Successful = 1, 成功 = 1, MSG_PASS = 1,
        Fail = 2, Faile = 2, fail = 2, Error = 2, ERROR = 2, MSG_FAIL = 2,
        Warning = 3, MSG_WARNNING = 3,
        WaringPass = 4,
        HighLightString = 5,
        Button = 6,
        PartNo = 7,
    }

    /// <summary>
    /// WIFI 模式
    /// </summary>
    public enum WIFIModeType
    {
        WIFI2G = 0,
        WIFI5G = 1,
        Dual = 2,
        AC = 3,
    }

    /// <summary>
    /// 程序 (配置文件夹 config\&lt;程序&gt;\)
    /// </summary>
    public enum SupportProgram
    {
        Standard = 0,
    }

    /// <summary>
    /// Access 数据库版本
    /// </summary>
    public enum MDBType
    {
        Access2003 = 0,
        Access2007 = 1,
    }

    /// <summary>
    /// 语言
    /// </summary>
    public enum LanguageType
    {
        Chinese = 0, CN = 0, chinese = 0,
        English = 1,
    }

    /// <summary>
    /// AT 解锁密码位数
    /// </summary>
    public enum PasswordBit
    {
        /// <summary>
        /// The value is the password length: PasswordByIMEI keeps that many leading hex characters
        /// of the MD5 text. For example, six keeps 6 of the 32 characters.
        /// </summary>
        six = 6,
        Sixteen = 16,
    }

    /// <summary>
    /// 工作中的卡
    /// </summary>
    public enum SimCardType
    {
        Unknown = 0,
        ESim = 1, ESIM = 1,
        ESim2 = 2, ESIM2 = 2,
        ESim3 = 3, ESIM3 = 3,
        WORK_SMI5 = 4,
    }

    /// <summary>
    /// 数据库查询条件
    /// </summary>
    public enum SelectCondition
    {
        INVALID = 0,
        BYSN = 1, SN = 1,
        BYIMEI = 2, IMEI = 2,
        PCBASN = 3,
    }

    /// <summary>
    /// 生产模式
    /// </summary>
    public enum ProductionModeType
    {
        INVALID = -1,
        Normal = 0,
        Production = 1,
    }

    /// <summary>
    /// 单卡/双卡模式
    /// </summary>
    public enum SinagleModeType
    {
        NONE = -1,
        Sinagle = 0,
        Double = 1,
    }

    public enum YesNo
    {
        NO = 0,
        YES = 1,
    }
}
