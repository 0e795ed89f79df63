using System.Collections.Generic;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 支持的模块类型: 模块 AT 口的 USB 标识 (VID_xxxx&amp;PID_yyyy)
    /// </summary>
    public class TypeHolder
    {
        /// <summary>
        /// 按 USB VID/PID 识别模块的 AT 串口 (Global.GetSystemPortName)
        /// </summary>
        public List<string> PvidList = new List<string>
        {
            "VID_05C6&PID_9091",    // Qualcomm
            "VID_2C7C&PID_0125",    // Quectel
            "VID_0E8D&PID_7127",    // MediaTek
            "VID_1782&PID_4D10",    // UNISOC
            "VID_2CB7&PID_0104",    // Fibocom
        };
    }

    public partial class Global
    {
        public static TypeHolder typeHolder = new TypeHolder();
    }
}
