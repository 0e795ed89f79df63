using System.Text.RegularExpressions;

namespace Notion.ProductionTools.Service
{
    /// <summary>
    /// 平台服务: 经网口 (SSH 到 AP 网关) 的模块指令 (FuncTestTools 网络平台的联网检测)
    /// </summary>
    public partial class PlatService
    {
        /// <summary>
        /// 经网口读 IMEI: 在网关 (sshConfig.Gateway) 上执行 AT+IMEI? ; 未设网关时经串口
        /// </summary>
        public bool ReadIMEI1(ref string imei, ref string msg)
        {
            // With no gateway configured, IMEI is queried over the serial port instead of SSH.
            if (string.IsNullOrEmpty(Global.sshConfig.Gateway))
                return ReadItem("IMEI", "IMEI", ref imei, ref msg);
            string result = string.Empty;
            if (!SSHHelperEx.GetInstance().RunCommand("AT+IMEI?", ref result, ref msg))
                return false;
            // The reply must contain "+IMEI:" and later an OK token. The IMEI is the first
            // non-whitespace run after the colon.
            Match m = Regex.Match(result, @"\+IMEI:\s*(\S+)[\s\S]*\bOK\b");
            if (!m.Success)
            {
                msg = "Read IMEI over SSH fail: " + result.Trim();
                return false;
            }
            imei = m.Groups[1].Value;
            msg = "IMEI:" + imei;
            return true;
        }
    }
}
