namespace Notion.ProductionTools.Languages
{
    /// <summary>
    /// 菜单文字 (BandEngine 用到的; 文字见 Languages\*\BandEngine.json)
    /// </summary>
    public partial class MeunLan
    {
        // 菜单文字的字段在 Language.WriteNumber.cs (合并时去重)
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
