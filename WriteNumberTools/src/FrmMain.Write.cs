/*
 * Write-side operations of the main form plus shared plumbing. FuncCall wraps every operation: it
 * disables the button, runs the operation, catches exceptions and shows the pass/fail image.
 * AddToList and ShowStatus marshal display updates onto the UI thread. Result logs an outcome and
 * returns it. OnekeyWriteAll clears state, dispatches to the joint or standalone one-key write,
 * then updates and saves the counters and resets the input boxes. Each Write* method validates its
 * input, records it in data, calls the service and then verifies it through ReadBack.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NLog;
using Notion.ProductionTools;
using Notion.ProductionTools.Service;
using Splash.IO.PORTS;
using WriteNumberTools.Class;

namespace WriteNumberTools
{
    public partial class FrmMain
    {
        /// <summary>
        /// The common operation shape. Lambdas adapt methods with extra parameters, such as
        /// SetSSH(bool, ...), to it.
        /// </summary>
        private delegate bool CallDelegate(ref string msg);

        /// <summary>
        /// 本次写号的数据 (WTYPE: SMT_Net / SMT / Access; PCBASN ...)
        /// </summary>
        private readonly Dictionary<string, string> data = new Dictionary<string, string>();
        /// <summary>
        /// 一键写号后是否按 Autoclear_* 清空输入框 (恢复出厂倒计时后不清空)
        /// </summary>
        public bool isNeedClear = true;
        /// <summary>
        /// This is checked when Enter is pressed in the SN box, to decide whether the scan is
        /// really a PCBASN.
        /// </summary>
        private WriteType writeType = WriteType.UNKNOWN;
        private readonly USB m_ezUSB = new USB();
        private bool swltch1 = true;
        /// <summary>
        /// Field initializers run at form construction, so the platform type is fixed to whatever
        /// Global.platformType held then.
        /// </summary>
        private readonly PlatService service = new PlatService(Global.platformType);

        #region 调用与显示

        /// <summary>
        /// 执行一项操作: 按钮不可用, 结果显示在 pBox 与消息列表
        /// </summary>
        private bool FuncCall(Button btn, CallDelegate funCall)
        {
            // The button stays disabled for the whole call, so a click arriving during DoEvents
            // cannot start it a second time.
            btn.Enabled = false;
            pBox.Image = null;
            // This lets the disabled button and the cleared picture repaint before the call, which
            // may block the UI thread for a long time.
            Application.DoEvents();
            bool result = false;
            string msg = "";
            try
            {
                // If funCall throws, result stays false. The stack trace goes to the log and the
                // message goes to the list, so the failure image is still shown.
                result = funCall(ref msg);
            }
            catch (Exception ex)
            {
                Global.logger.Log(LogLevel.Error, ex.StackTrace);
                AddToList(ex.Message, AllEnum.MsgType.Fail);
            }
            bool chinese = Global.languageType == AllEnum.LanguageType.Chinese;
            // The image is chosen from the outcome and the language: the Chinese images for
            // Chinese, the English ones for anything else.
            pBox.Image = result ? (chinese ? Resource.succ_cn : Resource.succ_en) : (chinese ? Resource.fail_cn : Resource.fail_en);
            btn.Enabled = true;
            return result;
        }

        /// <summary>
        /// 显示一条消息 (失败为红色)
        /// </summary>
        public void AddToList(string text, AllEnum.MsgType type)
        {
            // Invoke runs the update on the UI thread, so this is callable from the WMI event and
            // polling threads. It waits until the row is added.
            Invoke(new EventHandler((e, i) =>
            {
                ListViewItem msgItem = new ListViewItem { Text = DateTime.Now.ToString("HH:mm:ss fff") };
                msgItem.SubItems.Add(text);
                if (type == AllEnum.MsgType.Fail)
                    msgItem.ForeColor = System.Drawing.Color.Red;
                else if (type == AllEnum.MsgType.Pass)
                    msgItem.ForeColor = System.Drawing.Color.Green;
                else if (type == AllEnum.MsgType.Warning)
                    msgItem.ForeColor = System.Drawing.Color.Brown;
                else
                    msgItem.ForeColor = System.Drawing.Color.Black;
                lvwMsg.Items.Add(msgItem);
                // Scrolling to the newest row keeps the latest result in view.
                lvwMsg.Items[lvwMsg.Items.Count - 1].EnsureVisible();
                StatusLabelMsg.Text = text;
            }));
            // Only Fail messages are logged as errors. Pass, Warning and other messages are logged
            // as Info.
            Global.logger.Log(type == AllEnum.MsgType.Fail ? LogLevel.Error : LogLevel.Info, text);
        }

        /// <summary>
        /// 状态栏文字
        /// </summary>
        public void ShowStatus(string text, ToolStripStatusLabel label)
        {
            Invoke(new EventHandler((e, i) =>
            {
                label.Text = text;
            }));
        }

        /// <summary>
        /// 操作结果: 成功/失败消息
        /// </summary>
        private bool Result(bool ok, string msg)
        {
            // Logging and returning in one step lets callers write "return Result(...)".
            AddToList(msg, ok ? AllEnum.MsgType.Pass : AllEnum.MsgType.Fail);
            return ok;
        }
        #endregion

        #region 一键写号

        private void Button_onekeywrite_Click(object sender, EventArgs e)
        {
            OnekeyWriteAll();
        }

        private void TextBox_writeimei_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the IMEI box runs the full one-key write, not just the IMEI write.
                OnekeyWriteAll();
            }
        }

        private void TextBox_writesn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // 联机 SMT 以 PCBASN 查询时, 光标在 SN 框 (InitCursorFocused): 扫入的是 PCBASN
                if ("PCBASN".Equals(Global.writeNumCfg.CosurFocus) && Global.jointConfig.JointTestMode && writeType == WriteType.SMT)
                {
                    textBox_writepcbasn.Text = textBox_writesn.Text;
                }
                OnekeyWriteAll();
            }
        }

        private void TextBox_writepcbasn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OnekeyWriteAll();
            }
        }

        /// <summary>
        /// 一键写号: 联机时带 MES 握手 (OnekeyWrite_Net), 计数, 清空, 光标复位
        /// </summary>
        private bool OnekeyWriteAll()
        {
            // The Enter-key paths do not pass through the button, so this check stops a second
            // one-key write while one is running.
            if (!button_onekeywrite.Enabled)
            {
                return false;
            }
            if ("YES".Equals(Global.writeNumCfg.ClearUI))
            {
                // Clearing the read boxes first means ReadBack cannot match against values left
                // from the previous unit.
                ClearRead();
            }
            data.Clear();
            // The msg from the lambda is ignored. Pass/fail comes only from the joint or
            // standalone routine's return value.
            bool result = FuncCall(button_onekeywrite, (ref string msg) =>
                Global.jointConfig.JointTestMode ? OnekeyWrite_Net() : OnekeyWrite());
            if (result)
            {
                // The counters live in appConfig and are saved after every run, not only when the
                // form closes.
                Global.appConfig.CountSuccess++;
                AddToList("One-key write PASS.", AllEnum.MsgType.Pass);
            }
            else
            {
                Global.appConfig.CountFail++;
                AddToList("One-key write FAIL.", AllEnum.MsgType.Fail);
            }
            SaveCount();
            if (isNeedClear)
            {
                ClearWrite();
            }
            isNeedClear = true;
            InitCursorFocused();
            return result;
        }

        /// <summary>
        /// 一键写号之后: 版本检查, 生产/非生产模式, 重启或恢复出厂 (按设置)
        /// </summary>
        private bool AfterOnekeyWrite()
        {
            string msg = "";
            // Steps run in this order and the first failure stops the chain. The version checks
            // use the compare settings, just as in the read functions.
            if (Global.writeNumCfg.Check_CpVer_Before_Onekey_W && !ReadCPVer(ref msg))
            {
                return false;
            }
            if (Global.writeNumCfg.Check_ApVer_Before_Onekey_W && !ReadAPVer(ref msg))
            {
                return false;
            }
            // If both mode flags are set, product mode is set first and then non-product mode, so
            // non-product mode is what stays.
            if (Global.writeNumCfg.PROD1_After_Onekey_W && !SetProductMode(ref msg))
            {
                return false;
            }
            if (Global.writeNumCfg.PROD0_After_Onekey_W && !SetNonProductMode(ref msg))
            {
                return false;
            }
            // Reset takes precedence: when it is enabled, Restart is never reached.
            if (Global.writeNumCfg.Reset_After_Onekey_W)
            {
                return Reset(ref msg);
            }
            if (Global.writeNumCfg.Restart_After_Onekey_W)
            {
                return Restart(ref msg);
            }
            return true;
        }

        private void ClearWrite()
        {
            // Only boxes with their Autoclear flag set are cleared. The LAN MAC and VCardID input
            // boxes are not touched here.
            if (Global.autoClear.pcbasn) textBox_writepcbasn.Text = "";
            if (Global.autoClear.imei) textBox_writeimei.Text = "";
            if (Global.autoClear.sn) textBox_writesn.Text = "";
            if (Global.autoClear.brlanIP) txtBrlanIPW.Text = "";
            if (Global.autoClear.wifimac) textBox_writewifimac.Text = "";
            if (Global.autoClear.g5wifimac) textBox_write5gwifimac.Text = "";
        }

        private void ClearRead()
        {
            // Version boxes are left out, so they keep their last values.
            foreach (TextBox box in new TextBox[] { textBox_readpcbasn, textBox_readsn, textBox_readimei, textBox_readmac,
                textBox_readwifimac, textBox_read5gwifimac, txtBrlanIPR, txtRVCardID })
            {
                box.Text = "";
            }
        }
        #endregion

        #region 写号

        private void Button_writepcbasn_Click(object sender, EventArgs e)
        {
            FuncCall(button_writepcbasn, WritePCBASN);
        }

        private void Button_writesn_Click(object sender, EventArgs e)
        {
            FuncCall(button_writesn, WriteSN);
        }

        private void Button_writeimei_Click(object sender, EventArgs e)
        {
            FuncCall(button_writeimei, WriteIMEI);
        }

        private void Button_writemac_Click(object sender, EventArgs e)
        {
            FuncCall(button_writemac, WriteMAC);
        }

        private void Button_writewifimac_Click(object sender, EventArgs e)
        {
            FuncCall(button_writewifimac, WriteWIFIMAC);
        }

        private void Button_write5gwifimac_Click(object sender, EventArgs e)
        {
            FuncCall(button_write5gwifimac, Write5GWIFIMAC);
        }

        private void BtnWriteBrlanIP_Click(object sender, EventArgs e)
        {
            FuncCall(BtnWriteBrlanIP, WriteBrLanIP);
        }

        private void BtnWVCardID_Click(object sender, EventArgs e)
        {
            FuncCall(btnWVCardID, WriteVCARDID);
        }

        /// <summary>
        /// 写 PCBASN (textBox_writepcbasn), 读回到 textBox_readpcbasn
        /// </summary>
        private bool WritePCBASN(ref string msg)
        {
            // Surrounding spaces from the scanner are trimmed before the value is checked or
            // stored.
            string pcbasn = textBox_writepcbasn.Text.Trim();
            if (string.IsNullOrEmpty(pcbasn))
            {
                return Result(false, "PCBASN is null or empty.");
            }
            data["PCBASN"] = pcbasn;
            if (!Result(service.WritePCBASN(pcbasn, ref msg), msg))
            {
                return false;
            }
            // ReadPCBASN also checks against CheckPCBASN, so a value that was written correctly
            // can still fail if it differs from the configured expected value.
            return ReadBack("PCBASN", pcbasn, ReadPCBASN, textBox_readpcbasn, ref msg);
        }

        /// <summary>
        /// 写 SN (textBox_writesn, 长度 SN_Length), 读回到 textBox_readsn
        /// </summary>
        private bool WriteSN(ref string msg)
        {
            string sn = textBox_writesn.Text.Trim();
            if (string.IsNullOrEmpty(sn))
            {
                return Result(false, "SN is null or empty.");
            }
            int length;
            // The length check is skipped if SN_Length is not a number or is zero or less. For
            // example, with "16", a 15-character SN fails before anything is written.
            if (int.TryParse(Global.writeNumCfg.SN_Length, out length) && length > 0 && sn.Length != length)
            {
                return Result(false, "SN length is not " + length + ": " + sn);
            }
            data["SN"] = sn;
            if (!Result(service.WriteSN(sn, ref msg), msg))
            {
                return false;
            }
            return ReadBack("SN", sn, ReadSN, textBox_readsn, ref msg);
        }

        /// <summary>
        /// 写 IMEI (textBox_writeimei); 14 位时补校验位 (OnlyWIMEI14 为 YES 时只写 14 位)
        /// </summary>
        private bool WriteIMEI(ref string msg)
        {
            string imei = textBox_writeimei.Text.Trim();
            bool only14 = "YES".Equals(Global.writeNumCfg.OnlyWIMEI14);
            // For example, a 14-digit "35123456789012" gets one check digit appended, making 15
            // digits. The box is updated so the operator sees the value that is written.
            if (imei.Length == 14 && !only14)
            {
                imei += Global.GetIMEICheckDigit(imei);
                textBox_writeimei.Text = imei;
            }
            // ulong.TryParse rejects letters, so the input must be numeric and exactly 15 digits,
            // or 14 when OnlyWIMEI14 is "YES".
            if (imei.Length != (only14 ? 14 : 15) || !ulong.TryParse(imei, out ulong digits))
            {
                return Result(false, "IMEI is not " + (only14 ? 14 : 15) + " digits: " + imei);
            }
            data["IMEI"] = imei;
            if (!Result(service.WriteIMEI(imei, ref msg), msg))
            {
                return false;
            }
            return ReadBack("IMEI", imei, ReadIMEI, textBox_readimei, ref msg);
        }

        /// <summary>
        /// 写 LAN MAC (textBox_writemac)
        /// </summary>
        private bool WriteMAC(ref string msg)
        {
            // FormatMAC returns non-12-character input unchanged, so only an empty box fails the
            // check below. Any other malformed text reaches the service as typed.
            string mac = Ext.FormatMAC(textBox_writemac.Text.Trim(), Global.appConfig.MACSplit);
            if (string.IsNullOrEmpty(mac))
            {
                return Result(false, "MAC is null or empty.");
            }
            data["MAC"] = mac;
            if (!Result(service.WriteMAC(mac, ref msg), msg))
            {
                return false;
            }
            // The read-back compares the box text with the formatted string exactly, so the module
            // must report the MAC in the same format, with the same separator and case.
            return ReadBack("MAC", mac, ReadMAC, textBox_readmac, ref msg);
        }

        /// <summary>
        /// 写 2.4G WIFI MAC (textBox_writewifimac)
        /// </summary>
        private bool WriteWIFIMAC(ref string msg)
        {
            string mac = Ext.FormatMAC(textBox_writewifimac.Text.Trim(), Global.appConfig.MACSplit);
            if (string.IsNullOrEmpty(mac))
            {
                return Result(false, "WIFI MAC is null or empty.");
            }
            data["WIFI_MAC"] = mac;
            if (!Result(service.WriteWIFIMAC(mac, ref msg), msg))
            {
                return false;
            }
            return ReadBack("WIFI MAC", mac, ReadWIFIMAC, textBox_readwifimac, ref msg);
        }

        /// <summary>
        /// 写 5G WIFI MAC (textBox_write5gwifimac)
        /// </summary>
        private bool Write5GWIFIMAC(ref string msg)
        {
            string mac = Ext.FormatMAC(textBox_write5gwifimac.Text.Trim(), Global.appConfig.MACSplit);
            if (string.IsNullOrEmpty(mac))
            {
                return Result(false, "5G WIFI MAC is null or empty.");
            }
            data["5G_MAC"] = mac;
            if (!Result(service.Write5GWIFIMAC(mac, ref msg), msg))
            {
                return false;
            }
            return ReadBack("5G WIFI MAC", mac, Read5GWIFIMAC, textBox_read5gwifimac, ref msg);
        }

        /// <summary>
        /// 写 br-lan IP (txtBrlanIPW), 模块存下的值显示在 txtBrlanIPR
        /// </summary>
        private bool WriteBrLanIP(ref string msg)
        {
            string lanip = txtBrlanIPW.Text.Trim();
            if (string.IsNullOrEmpty(lanip))
            {
                return Result(false, "br-lan IP is null or empty.");
            }
            data["BRLANIP"] = lanip;
            // The service receives lanip by reference and may replace it with the value the module
            // stored. The original is kept in data["BRLANIP"] for the compare.
            if (!service.WriteBrLanIP(ref lanip, ref msg))
            {
                return Result(false, msg);
            }
            txtBrlanIPR.Text = lanip;
            // A mismatch between the stored and the requested IP fails. On a match, a success line
            // naming the IP is logged.
            return Ext.CheckValue("br-lan IP", lanip, data["BRLANIP"], ref msg) ? Result(true, "Write br-lan IP success: " + lanip) : Result(false, msg);
        }

        /// <summary>
        /// 写虚拟卡号 (txtWVCardID), 写后读回比对, 显示在 txtRVCardID
        /// </summary>
        private bool WriteVCARDID(ref string msg)
        {
            // The ID is upper-cased before it is stored or written.
            string vcardid = txtWVCardID.Text.Trim().ToUpper();
            if (string.IsNullOrEmpty(vcardid))
            {
                return Result(false, "VCardID is null or empty.");
            }
            data["VICCID"] = vcardid;
            if (!Result(service.WriteVCARDID(vcardid, ref msg, true), msg))
            {
                return false;
            }
            // The read box shows the value that was sent, not one read from the module.
            txtRVCardID.Text = vcardid;
            return true;
        }

        /// <summary>
        /// 写后读回: 读到的值显示在 box, 须等于写入的值
        /// </summary>
        private bool ReadBack(string name, string written, CallDelegate read, TextBox box, ref string msg)
        {
            // The read method fills the box and logs its own result. Its failure is returned
            // directly, without a second message.
            if (!read(ref msg))
            {
                return false;
            }
            // A match returns true without logging again (msg holds the CheckValue line). A
            // mismatch is logged as a failure.
            return Ext.CheckValue(name, box.Text, written, ref msg) || Result(false, msg);
        }
        #endregion
    }
}
