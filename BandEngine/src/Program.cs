/*
 * Sets the program name used by SystemConfig, loads platform, language, work path and baud rate
 * into Global, installs a handler for UI-thread exceptions, then runs FrmMain.
 */
using System;
using System.Windows.Forms;
using Notion.ProductionTools;
using Notion.ProductionTools.AllEnum;
using Notion.ProductionTools.Components;

namespace BandEngine
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点: 先按设置文件 (config\BandEngine\SystemConfig.xml) 初始化 Global, 再创建主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            SystemConfig.ProgramName = "BandEngine";
            // Must run before new FrmMain(), whose field initializer builds PlatService from
            // Global.platformType.
            InitGlobal();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 界面事件中未处理的异常: 显示后继续 (如 .NET 的默认异常对话框的"继续"; Mono 的默认做法是退出程序)
            Application.ThreadException += (sender, e) =>
            {
                Global.logger.Error(e.Exception);
                MessageBox.Show(e.Exception.GetType().Name + ": " + e.Exception.Message, "Band修改工具", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            Application.Run(new FrmMain());
        }

        /// <summary>
        /// 平台, 语言, 工作路径, 串口设置
        /// </summary>
        public static void InitGlobal()
        {
            // Enum.Parse is case-sensitive here and throws ArgumentException for a value that
            // names no member.
            Global.platformType = (PlatformType)Enum.Parse(typeof(PlatformType), SystemConfig.GetConfigData("platformType", PlatformType.Qualcomm.ToString()));
            Global.languageType = (LanguageType)Enum.Parse(typeof(LanguageType), SystemConfig.GetConfigData("language", LanguageType.Chinese.ToString()));
            string workPath = SystemConfig.GetConfigData("workPath", string.Empty);
            if (!string.IsNullOrEmpty(workPath))
            {
                // Adds a trailing backslash when missing, so Work becomes Work\; an empty setting
                // keeps the existing Global.workPath.
                Global.workPath = workPath.EndsWith(@"\") ? workPath : workPath + @"\";
            }
            // The current baudRate is the default when the setting is absent.
            Global.serialsConfig.baudRate = SystemConfig.GetConfigData("baudRate", Global.serialsConfig.baudRate);
        }
    }
}
