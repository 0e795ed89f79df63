/*
 * Serial port settings shared through Global.serialsConfig. The defaults are 115200 baud, 8 data
 * bits, no parity and a 3000 ms timeout, and the port name stays empty until one is set.
 */
using System.IO.Ports;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 模块 AT 串口配置
    /// </summary>
    public class SerialsConfig
    {
        public string portName = string.Empty;
        public int baudRate = 115200;
        public Parity parity = Parity.None;
        public int dataBits = 8;
        /// <summary>
        /// 读超时 (毫秒)
        /// </summary>
        public int timeout = 3000;
    }

    public partial class Global
    {
        public static SerialsConfig serialsConfig = new SerialsConfig();
    }
}
