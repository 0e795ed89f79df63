namespace WriteNumberTools
{
    /// <summary>
    /// 写号工具的全局变量: 全部成员来自公司库的 Notion.ProductionTools.Global (不重复声明)
    /// </summary>
    public class Global : Notion.ProductionTools.Global
    {
    }
}
