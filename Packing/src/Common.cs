/*
 * Holds process-wide static scan state and one shared UploadData record of SIM identifiers, which
 * callers can clear, validate and format as text. Because the fields are static, every user sees
 * the same values until they are reassigned.
 */
using Notion.ProductionTools.Config;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;

namespace Packing
{
    public class Common
    {
        /// <summary>
        /// 不良条码
        /// </summary>
        public static string ChargeSN;

        /// <summary>
        /// 不良条码2
        /// </summary>
        public static string ChargeSN2;

        public static ScanItem IMEI = null;

        public static ScanItem MAC = null;

        public static ScanItem SN = null;

        /// <summary>
        /// A single shared instance is created at type initialization; Clear empties its fields in
        /// place.
        /// </summary>
        public static UploadData Uploaddata = new UploadData();
    }

    public class UploadData
    { /// <summary>
      /// ICCID
      /// </summary>
        public string ICCID { get; set; }
        /// <summary>
        /// IMSI
        /// </summary>
        public string IMSI { get; set; }
        /// <summary>
        /// MSISDN
        /// </summary>
        public string MSISDN { get; set; }
        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            // Clear sets empty strings rather than null, so Valid fails afterwards until ICCID is
            // assigned again.
            ICCID = string.Empty;
            IMSI = string.Empty;
            MSISDN = string.Empty;
        }

        /// <summary>
        /// 检测
        /// </summary>
        public bool Valid(ref string msg)
        {
            // Only ICCID is checked, so an empty IMSI or MSISDN still passes, and msg is left
            // unchanged on success.
            if (!string.IsNullOrEmpty(ICCID))
                return true;
            else
            {
                // ICCID is null or empty on this path, so appending it adds nothing to the
                // message.
                msg = "Invalid bound data[iccid]." + ICCID;
                return false;
            }
        }

        public override string ToString()
        {
            // For example, ICCID "A", IMSI "B" and a null MSISDN give "ICCID:A# IMSI:B# MSISDN:".
            StringBuilder sb = new StringBuilder();
            sb.Append("ICCID:");
            sb.Append(ICCID);
            sb.Append("# IMSI:");
            sb.Append(IMSI);
            sb.Append("# MSISDN:");
            sb.Append(MSISDN);
            return sb.ToString();
        }


    }

}
