using System;

namespace Notion.ProductionTools.Service
{
    /// <summary>
    /// Band 读写 (BandEngine): AT+BAND? / AT+BAND=&lt;band 串&gt;
    /// band 串为以 "," 分隔的十进制值:
    ///   4G: Mode,GSM,UMTS,LTE-H,LTE-L,roaming,srvDomain,priority[,LTE-Ext]
    ///   5G: Mode,GSM,UMTS,LTE-H,LTE-L,NRFR1_3,NRFR1_2,NRFR1_1,NRFR1_0,NRFR2,roaming,srvDomain,priority
    ///   AltairFM/FibocomMPCIe: LTE band 号列表
    /// </summary>
    public partial class PlatService
    {
        /// <summary>
        /// 读取模块的 band 串
        /// </summary>
        /// <param name="data">band 串 (模块的原样应答)</param>
        /// <param name="msg">结果信息</param>
        public bool ReadBAND(ref string data, ref string msg)
        {
            string value = string.Empty;
            if (!QueryAT("BAND", ref value, ref msg))
            {
                msg = "Read band fail: " + msg;
                return false;
            }
            data = value;
            msg = "Read band: " + value;
            return true;
        }

        /// <summary>
        /// 写入 band 串
        /// </summary>
        /// <param name="band">band 串</param>
        /// <param name="ext">LTE-Ext 字段: 不为空时作为第 9 个字段附加到 8 字段的 4G 串后 (BandEngine 传 "")</param>
        /// <param name="msg">结果信息</param>
        /// <param name="is1802">ASR1802 平台: 只收 8 个字段的 4G 串, 不支持 LTE-Ext; 9 字段的串写入前 8 个字段</param>
        public bool WriteBand(string band, string ext, ref string msg, bool is1802)
        {
            string[] fields = band.Split(',');
            if (!string.IsNullOrEmpty(ext) && fields.Length == 8)
            {
                band += "," + ext;
                fields = band.Split(',');
            }
            if (is1802 && fields.Length == 9)
            {
                band = string.Join(",", fields, 0, 8);
            }
            if (!SetAT("BAND", band, ref msg))
            {
                msg = "Write band fail: " + msg;
                return false;
            }
            msg = "Write band: " + band;
            return true;
        }
    }
}
