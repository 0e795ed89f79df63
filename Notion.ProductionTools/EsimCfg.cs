using Notion.ProductionTools.AllEnum;

namespace Notion.ProductionTools
{
    /// <summary>
    /// eSIM 配置: 当前工作的卡
    /// </summary>
    public class EsimCfg
    {
        public SimCardType on_work = SimCardType.Unknown;
    }
}
