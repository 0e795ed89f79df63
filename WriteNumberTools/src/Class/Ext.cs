/*
 * Helpers shared by the read and write paths: CheckValue gives a pass/fail plus a message for a
 * read value, and FormatMAC/PlainMAC normalize MAC text before it is written and compared.
 */
using System.Text;

namespace WriteNumberTools.Class
{
    /// <summary>
    /// 写号工具的辅助方法
    /// </summary>
    public static class Ext
    {
        /// <summary>
        /// 比对读取值与期望值; 期望值为空时不比对
        /// </summary>
        public static bool CheckValue(string name, string value, string expected, ref string msg)
        {
            // An empty expected value always passes, so a blank compare setting turns the check
            // off. The match is case-sensitive and exact.
            if (string.IsNullOrEmpty(expected) || expected.Equals(value))
            {
                msg = name + ": " + value;
                return true;
            }
            msg = name + " compare fail, read [" + value + "], expected [" + expected + "]";
            return false;
        }

        /// <summary>
        /// 12 位十六进制 MAC 按分隔符 (appConfig.MACSplit) 写成 AA:BB:CC:DD:EE:FF; 其他格式原样返回
        /// </summary>
        public static string FormatMAC(string mac, string split)
        {
            string plain = PlainMAC(mac);
            // Anything that does not reduce to exactly 12 characters is returned unchanged. It is
            // not upper-cased.
            if (plain.Length != 12)
                return mac;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 12; i += 2)
            {
                if (i > 0) sb.Append(split);
                sb.Append(plain, i, 2);
            }
            // Example: "aa-bb-cc-dd-ee-ff" with split ":" gives plain "AABBCCDDEEFF", then
            // "AA:BB:CC:DD:EE:FF".
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// 去掉分隔符的 MAC
        /// </summary>
        public static string PlainMAC(string mac)
        {
            return (mac ?? string.Empty).Replace(":", "").Replace("-", "").Trim().ToUpper();
        }
    }
}
