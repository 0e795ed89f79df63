namespace Notion.ProductionTools.Languages
{
    /// <summary>
    /// 菜单文字 (BandEngine 用到的; 文字见 Languages\*\BandEngine.json)
    /// </summary>
    public partial class MeunLan
    {
        public string menuFile;
        public string menuAbout;
        public string ConfigFile;
        public string AsyncConfig;
        public string OpenLog;
        public string OpenWorkPath;
        public string ATCmd;
    }

    /// <summary>
    /// 提示信息文字 (BandEngine 用到的)
    /// </summary>
    public partial class MsgLan
    {
        public string SerialConnect;
        public string SerialDisConnect;
        public string CloseApp;
    }
}
