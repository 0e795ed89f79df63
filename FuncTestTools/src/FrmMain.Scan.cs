/*
 * Gets a scan value for the device under test and runs the networked one-key test. GetScanIMEI
 * reads one line from the scanner serial port. GetScanData reads the value from the device through
 * service, then on the form's thread puts it in txtScan and can start btnOnekey. TestVerifyIMEI
 * looks the scan value up in the Access database named in appConfig and leaves the matching row in
 * dicIMEI, or null. OnekeyTest_Net runs OnekeyTest and, only if it passes, posts a pass record
 * built from the m_ fields to the MES address; posted tells whether a request got an answer.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using Notion.ProductionTools;
using Notion.ProductionTools.AllEnum;

namespace FuncTestTools
{
    /// <summary>
    /// 扫描值与联机一键测试
    /// </summary>
    public partial class FrmMain : Form
    {
        #region 扫描
        /// <summary>
        /// 从扫描枪串口 (cbx_scanCom 所选) 读一个扫描值 (一行), 最多等 imei_scan_wait 秒 (至少 1 秒)
        /// </summary>
        private bool GetScanIMEI(ref string value)
        {
            // With no port chosen there is no scan; scanCom keeps the name of the last port used.
            if (cbx_scanCom.SelectedItem == null)
                return false;
            scanCom = cbx_scanCom.GetItemText(cbx_scanCom.SelectedItem);
            int wait;
            // The wait comes from config in seconds: "5" gives a 5000 ms read timeout, while a
            // missing, non-numeric, zero or negative value falls back to 1 second.
            if (!int.TryParse(Global.funcTestCfg.imei_scan_wait, out wait) || wait < 1)
                wait = 1;
            try
            {
                // The port is opened for this one read and closed by the using block, so it is
                // free again between scans; NewLine "\r" makes ReadLine return at a carriage
                // return.
                using (SerialPort port = new SerialPort(scanCom, 9600, Parity.None, 8) { ReadTimeout = wait * 1000, NewLine = "\r" })
                {
                    port.Open();
                    // A timeout or an open error throws and lands in the catch; Trim drops a
                    // leftover line feed or spaces.
                    value = port.ReadLine().Trim();
                }
                // A line that is empty after trimming counts as no scan.
                return value.Length > 0;
            }
            catch (Exception ex)
            {
                // Failures are only logged at Info level, not shown to the operator.
                Global.logger.Log(LogLevel.Info, "GetScanIMEI: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 联网后取扫描值: chkScanGetPCBASN 为 YES 时读模块 PCBASN, chkScanGetESIM 为 YES 时读 eSIM ICCID; 放入扫描框
        /// </summary>
        private void GetScanData()
        {
            string msg = "";
            string value = "";
            bool ok;
            // Only the exact text "YES" selects the PCBASN read; any other value reads the eSIM
            // ICCID.
            if ("YES".Equals(Global.appConfig.chkScanGetPCBASN))
                ok = service.ReadPCBASN(ref value, ref msg);
            else
                ok = service.CheckESIM(ref value, SimCardType.ESim, ref msg);
            // The device reads above run on the calling thread; Invoke moves only the control
            // updates onto the form's thread and waits for them.
            Invoke(new EventHandler((e, i) =>
            {
                if (!ok)
                {
                    AddToList(msg, MsgType.Fail);
                    return;
                }
                txtScan.Text = value;
                txtScan.Focus();
                // With self-start on, a good read starts the one-key test at once, as if the
                // operator had clicked it.
                if ("YES".Equals(Global.appConfig.chkSelfStart))
                    btnOnekey.PerformClick();
            }));
        }

        /// <summary>
        /// 非号段资源方式: 按扫描值 (IMEI 或 SN) 在本地号段数据库中取这台设备的记录 (dicIMEI)
        /// </summary>
        private bool TestVerifyIMEI(string scanValue)
        {
            // Cleared first, so a failed lookup never leaves the previous device's record in
            // dicIMEI.
            dicIMEI = null;
            if (string.IsNullOrEmpty(scanValue) || string.IsNullOrEmpty(Global.appConfig.DbNameForRead))
                return false;
            SelectCondition condition = SelectCondition.INVALID;
            // VerifyScanValue sets the condition that tells ReadDB how to match the scan value.
            Global.VerifyScanValue(scanValue, ref condition);
            Dictionary<string, string> line = null;
            string msg = "";
            // The database path is the program's base directory followed by DbNameForRead.
            if (!MDBHelper.ReadDB(scanValue, "", Global.workPath + Global.appConfig.DbNameForRead, Global.appConfig.TableNameForRead, ref line, ref msg, condition, 0))
            {
                Global.logger.Log(LogLevel.Info, "TestVerifyIMEI: " + msg);
                return false;
            }
            dicIMEI = line;
            return true;
        }
        #endregion

        #region 联机一键测试
        /// <summary>
        /// 联机模式一键测试: 测试通过后向 MES 上报 (ack 3, data 1), posted 表示结果已上报; 未通过时由调用者上报失败
        /// </summary>
        private bool OnekeyTest_Net(string loginURL, ref bool posted, ref string msg)
        {
            posted = false;
            // A failed local test returns here before any request is made, with posted still
            // false.
            if (!OnekeyTest(ref msg))
                return false;
            // Values are joined into the JSON text as they are; ack 3 with data "1" marks this as
            // a pass report.
            string json = "{\"method\":\"" + method + "\",\"ack\":3,\"params\":{\"pcbasn\":\"" + m_pcbasn + "\",\"data\":\"1\",\"workStation\":\"" +
                Global.jointConfig.WorkNumber + "\",\"proName\":\"" + Global.jointConfig.ProjectName + "\",\"subProName\":\"" + Global.jointConfig.SubProjectName +
                "\",\"batch\":\"" + Global.jointConfig.Batch + "\"},\"funInfo\":{\"datetime\":\"" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") +
                "\",\"cpver\":\"" + m_CPVer + "\",\"imei\":\"" + m_imei + "\",\"sn\":\"" + m_sn + "\",\"onekeyteststate\":\"" + m_onekeyteststate + "\"}}";
            Global.logger.Log(LogLevel.Info, "Request:" + json);
            try
            {
                HttpWebResponse response = HttpRequestHelper.CreatePostHttpResponse(loginURL, 0, json, null, null);
                string answer = HttpRequestHelper.GetResponseString(response);
                Global.logger.Log(LogLevel.Info, "Response:" + answer);
                // posted turns true as soon as an answer is read, so a later parse error or a
                // rejection still counts as reported.
                posted = true;
                JObject jo = (JObject)JsonConvert.DeserializeObject(answer);
                msg = jo["message"].ToString();
                // The server accepts only with ack "4" and status "200"; anything else is a
                // failure whose message is shown.
                if (jo["ack"].ToString() == "4" && jo["status"].ToString() == "200")
                    return true;
                AddToList(msg, MsgType.Fail);
                return false;
            }
            catch (Exception ex)
            {
                // Network and parse errors end here, and msg carries the exception text back to
                // the caller.
                msg = ex.Message;
                AddToList(msg, MsgType.Fail);
                return false;
            }
        }
        #endregion
    }
}
