using Notion.ProductionTools.AllEnum;

namespace Notion.ProductionTools
{
    /// <summary>
    /// SSH 配置 (设置文件 sshGateway/ModuleGateway/sshUserName/sshPassword/sshPort/wifiMode)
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
        public int port = 22;
        public WIFIModeType wifiMode = WIFIModeType.WIFI2G;
    }

    /// <summary>
    /// 程序配置 (设置文件中的同名键)
    /// </summary>
    public partial class AppConfig
    {
        /// <summary>
        /// AT 解锁指令
        /// </summary>
        public string ATCmdUnLock = string.Empty;
        public string FlashBP = string.Empty;
        /// <summary>
        /// 是否使用 Access 号码库 (YES/NO)
        /// </summary>
        public string useMDB = string.Empty;
        public string KingKey = string.Empty;
        public string CPEKingKey = string.Empty;
        public string WebUIUser = string.Empty;
        public string WebUIPassWord = string.Empty;
    }
}
