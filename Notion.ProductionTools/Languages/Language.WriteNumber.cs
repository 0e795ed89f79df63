/*
 * Adds the write-number tool texts to Language. LoadWriteNumber fills wnLan from every JSON object
 * named WriteNumLan in the current language folder. MeunLan gains the file menu fields.
 */
namespace Notion.ProductionTools.Languages
{
    /// <summary>
    /// 语言文字: 写号工具
    /// </summary>
    public partial class Language
    {
        public WriteNumLan wnLan = new WriteNumLan();

        public void LoadWriteNumber()
        {
            Load(wnLan);
        }
    }

    /// <summary>
    /// 写号工具界面文字 (Languages\&lt;语言&gt;\WriteNumber.json 的 "WriteNumLan")
    /// </summary>
    public class WriteNumLan
    {
        /// <summary>
        /// Field names must match the JSON keys exactly, because Load finds fields by name; fields
        /// with no match stay null.
        /// </summary>
        public string FrmText, lblserialPort, lblSSH, lblnetworking, platForm, Version;
        public string OnekeyWrite, WritePCBASN, WriteIMEI, WriteMAC, WriteSN, WriteWIFIMAC, Write5GWIFIMAC;
        public string OnekeyRead, ReadPCBASN, ReadMAC, ReadIMEI, ReadSN, ReadWIFIMAC, Read5GWIFIMAC;
        public string CPVersion, CPVerTime, APVersion, ReadVersion, ReadAPVersion;
        public string btnRestart, btnReset, btnProduction, btnNonProduction, ReadMode;
        public string lblWriteType, lblCheckVer, lblCheckVerTime, lblCheckAPVer, lblReadVer, lblRestartAP, lblReadAPVer, lblResetAP;
    }

    /// <summary>
    /// 菜单文字: 文件菜单各项
    /// </summary>
    public partial class MeunLan
    {
        /// <summary>
        /// Fields not found in any JSON file stay null, and FrmConfig then uses its own fallback
        /// title.
        /// </summary>
        public string menuFile, menuAbout, ConfigFile, AsyncConfig, OpenLog, OpenWorkPath, ATCmd;
    }
}
