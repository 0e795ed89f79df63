/*
 * Starts the tool by filling Global from the Standard config and then running FrmMain with the
 * assembly version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Notion.ProductionTools;
using Notion.ProductionTools.AllEnum;
using Notion.ProductionTools.Components;

namespace FuncTestTools
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            InitGlobal();
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Application.Run(new FrmMain(version));
        }

        /// <summary>
        /// 全局设置: 程序 Standard (设置文件 config\Standard\SystemConfig.xml), 平台 (须在建窗体之前: 字段初始化即以它建 PlatService),
        /// 语言, 联机 (MES) 配置
        /// </summary>
        public static void InitGlobal()
        {
            // ProgramName is set before any GetConfigData call, so every read uses the Standard
            // settings.
            Global.supportProgram = SupportProgram.Standard;
            SystemConfig.ProgramName = Global.supportProgram.ToString();
            Global.workPath = AppDomain.CurrentDomain.BaseDirectory;
            InitialPlatform.InitPlatform();
            LanguageType language;
            // An unknown or missing language name falls back to Chinese.
            Global.languageType = Enum.TryParse(SystemConfig.GetConfigData("language", LanguageType.Chinese.ToString()), out language) ? language : LanguageType.Chinese;
            // joint refers to the same object as Global.jointConfig, so the assignments below fill
            // it directly.
            JointConfig joint = Global.jointConfig;
            // Joint mode is on only for the exact text "YES"; the keys below default to empty.
            joint.JointTestMode = "YES".Equals(SystemConfig.GetConfigData("JointTestMode", "NO"));
            joint.InterfaceAddress = SystemConfig.GetConfigData("InterfaceAddress", string.Empty);
            joint.ProjectName = SystemConfig.GetConfigData("ProjectName", string.Empty);
            joint.SubProjectName = SystemConfig.GetConfigData("SubProjectName", string.Empty);
            joint.Batch = SystemConfig.GetConfigData("Batch", string.Empty);
            joint.WorkNumber = SystemConfig.GetConfigData("WorkNumber", string.Empty);
            joint.Operator = SystemConfig.GetConfigData("Operator", string.Empty);
            joint.DeviceID = SystemConfig.GetConfigData("DeviceID", string.Empty);
        }
    }
}
