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
        /// <summary>
        /// 模块网关地址
        /// </summary>
    }

    /// <summary>
    /// 程序配置 (设置文件中的同名键)
    /// </summary>
    public partial class AppConfig
    {
        /// <summary>
        /// AT 解锁指令
        /// </summary>
        /// <summary>
        /// 是否使用 Access 号码库 (YES/NO)
        /// </summary>
    }
}
