/*
 * Static settings and services shared by the whole program: selected program, platform, language
 * and its texts, work folder, NLog logger, and SSH and app config. Each is initialized when Global
 * is first used, and other code overwrites them, as InitPlatform does with platformType.
 */
using System;
using NLog;
using Notion.ProductionTools.AllEnum;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Languages;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 全局变量 (各部分用到的静态成员; 其他成员在 Global.*.cs)
    /// </summary>
    public partial class Global
    {
        public static SupportProgram supportProgram = SupportProgram.Standard;
        public static PlatformType platformType = PlatformType.None;
        public static LanguageType languageType = LanguageType.Chinese;
        public static Language language = new Language();
        /// <summary>
        /// 工作路径, 以 \ 结尾
        /// </summary>
        public static string workPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Named logger; its targets come from the NLog configuration.
        /// </summary>
        public static Logger logger = LogManager.GetLogger("ProductionTools");

        public static SshConfig sshConfig = new SshConfig();
        public static AppConfig appConfig = new AppConfig();
    }

    /// <summary>
    /// SSH 配置
    /// </summary>
    public partial class SshConfig
    {
    }

    /// <summary>
    /// 程序配置
    /// </summary>
    public partial class AppConfig
    {
    }
}
