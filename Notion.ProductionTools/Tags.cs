/*
 * Holds the key names under which tool settings are read from and written to SystemConfig.xml, so
 * callers share one spelling of each key.
 */
namespace Notion.ProductionTools
{
    /// <summary>
    /// 设置文件 (SystemConfig.xml) 中的键名
    /// </summary>
    public static class Tags
    {
        public const string sshGateway = "sshGateway";
        public const string sshUserName = "sshUserName";
        public const string sshPassword = "sshPassword";
        public const string sshPort = "sshPort";
        /// <summary>
        /// Pass and fail counters are kept under their own keys.
        /// </summary>
        public const string CountFail = "CountFail";
        public const string CountSuccess = "CountSuccess";
        public const string toolType = "toolType";
        public const string USBMode = "USBMode";
        public const string platformType = "platformType";
    }
}
