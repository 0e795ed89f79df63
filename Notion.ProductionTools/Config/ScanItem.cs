namespace Notion.ProductionTools.Config
{
    /// <summary>
    /// 扫描项 (Packing 的 IMEI/MAC/SN)
    /// </summary>
    public class ScanItem
    {
    }
}
