/*
 * Starts the Windows Forms application: Main sets up visual styles and text rendering, fills the
 * shared Global settings through LoadGlobal, then runs FrmMain until it closes. Global is filled
 * before FrmMain is constructed.
 */
using System;
using System.Windows.Forms;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;

namespace WriteNumberTools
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
            // Must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            LoadGlobal();
            Application.Run(new FrmMain());
        }

        /// <summary>
        /// 平台, 语言, 联机 (MES) 配置: 来自 config\WriteNumberTools\SystemConfig.xml
        /// </summary>
        public static void LoadGlobal()
        {
            Global.workPath = AppDomain.CurrentDomain.BaseDirectory;
            // Enum.Parse is case-sensitive and throws on a value that names no member, so a
            // misspelled platformType or language stops startup before the form opens.
            Global.platformType = (PlatformType)Enum.Parse(typeof(PlatformType), SystemConfig.GetConfigData("platformType", "None", true));
            Global.languageType = (AllEnum.LanguageType)Enum.Parse(typeof(AllEnum.LanguageType), SystemConfig.GetConfigData("language", "Chinese", true));
            JointConfig joint = Global.jointConfig;
            // Only the exact upper-case "YES" enables joint test mode; "yes" or "Yes" leaves it
            // off.
            joint.JointTestMode = "YES".Equals(SystemConfig.GetConfigData("JointTestMode", "NO", true));
            joint.InterfaceAddress = SystemConfig.GetConfigData("InterfaceAddress", string.Empty, true);
            joint.ProjectName = SystemConfig.GetConfigData("ProjectName", string.Empty, true);
            joint.SubProjectName = SystemConfig.GetConfigData("SubProjectName", string.Empty, true);
            joint.Batch = SystemConfig.GetConfigData("Batch", string.Empty, true);
            joint.WorkNumber = SystemConfig.GetConfigData("WorkNumber", string.Empty, true);
            joint.Operator = SystemConfig.GetConfigData("Operator", string.Empty, true);
            joint.DeviceID = SystemConfig.GetConfigData("DeviceID", string.Empty, true);
        }
    }
}
