using System;

namespace Notion.ProductionTools.Components
{
    /// <summary>
    /// 平台初始化: 从设置文件读取平台类型 (键 platformType, PlatformType 的名字)
    /// </summary>
    public static class InitialPlatform
    {
        /// <summary>
        /// 读取设置中的平台类型并写入 Global.platformType; 无此键或名字不对时为 None
        /// </summary>
        public static PlatformType InitPlatform()
        {
            PlatformType type;
            string name = SystemConfig.GetConfigData(Tags.platformType, PlatformType.None.ToString());
            if (!Enum.TryParse(name, out type))
                type = PlatformType.None;
            Global.platformType = type;
            return type;
        }
    }
}
