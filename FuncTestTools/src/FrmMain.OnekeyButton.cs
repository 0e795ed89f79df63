/*
 * Runs the one-key functional test for the device on the test station, from the button click to
 * the final pass or fail display. BtnOnekey_Click checks the scan value, either against the
 * network database, which fills dicIMEI, or through TestVerifyIMEI. It then unlocks SSH and, in
 * joint mode, runs SpotCheck against the server, which loads the eSIM library lists and may
 * replace the check configuration. After optional combined-workstation number writing, it runs the
 * networked or local test. The readers and the test store results in the m_* fields and the data
 * dictionary, and PostFailData turns those fields into the failure record sent to the same server
 * address.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Notion.ProductionTools;
using Notion.ProductionTools.AllEnum;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Service;
using NLog;
using Newtonsoft.Json;
using Timer = System.Timers.Timer;
using System.Timers;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;

namespace FuncTestTools
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// The field and the box are emptied before the service call, so a value from an earlier
        /// device never stays on screen. Whatever the service leaves in m_imei is shown and stored
        /// under data["IMEI"], even when the call fails; only the message type depends on the
        /// result.
        /// </summary>
        private bool ReadIMEI(ref string msg)
        {
            m_imei = "";
            txtIMEI.Text = m_imei;
            bool bo = service.ReadIMEI(ref m_imei, ref msg);
            txtIMEI.Text = m_imei;
            data["IMEI"] = m_imei;
            if (bo)
            {
                AddToList(msg, MsgType.Pass);
            }
            else
            {
                AddToList(msg, MsgType.Fail);
            }
            return bo;
        }

        /// <summary>
        /// Hands ReadAPVer to FuncCall along with the button that triggered it.
        /// </summary>
        private void BtnReadAPVer_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadAPVer, ReadAPVer, false);
        }

        /// <summary>
        /// Clears all four version values and their boxes before the read, so a failed read shows
        /// blanks rather than old data. The service fills the four values through ref. They go to
        /// the boxes and to data under APVER, APVERTime, OwnAPVER and OwnAPVERTime whether or not
        /// the call succeeded.
        /// </summary>
        private bool ReadAPVer(ref string msg)
        {
            m_APVer = "";
            m_APVerTime = "";
            m_APVerOwn = "";
            m_APVerTimeOwn = "";
            textBox_readapverOwn.Text = "";
            textBox_readapverTimeOwn.Text = "";
            txtAPVer.Text = "";
            textBox_readapverTime.Text = "";
            bool bo = service.ReadAPVer(ref m_APVer, ref m_APVerTime, ref m_APVerOwn, ref m_APVerTimeOwn, ref msg);
            textBox_readapverOwn.Text = m_APVerOwn;
            textBox_readapverTimeOwn.Text = m_APVerTimeOwn;
            txtAPVer.Text = m_APVer;
            textBox_readapverTime.Text = m_APVerTime;
            data["APVER"] = m_APVer;
            data["APVERTime"] = m_APVerTime;
            data["OwnAPVER"] = m_APVerOwn;
            data["OwnAPVERTime"] = m_APVerTimeOwn;
            if (bo)
            {
                AddToList(msg, MsgType.Pass);
            }
            else
            {
                AddToList(msg, MsgType.Fail);
            }
            return bo;
        }

        /// <summary>
        /// This check returns before the try block, so a denied run leaves the scan box enabled and
        /// counts nothing. Every return inside the try still passes through finally, which counts a
        /// failure, re-enables and clears the scan box, and nulls dicIMEI. An early return skips
        /// the 2-second pause, the isNeedClear reset and CloseFirstWay at the end.
        /// </summary>
        private void BtnOnekey_Click(object sender, EventArgs e)
        {
            if(!Global.ControlPass)
            {
                AddToList("Tool control verification failed, unable to use this function!", MsgType.Fail);
                return;
            }
            // The scan box stays disabled for the whole run and is re-enabled in finally.
            txtScan.Enabled = false;
            bool success = false;
            string msg = "";
            // These per-run results are emptied here; wificaltate, checkusb and
            // m_batterycheckresult are also fields of the failure report that PostFailData builds.
            m_WIFIPower = "";
            wificaltate = "";
            checkusb = "";
            m_batterycheckresult = "";
            m_brlanip = "";
            cTimer.Enabled = true;
            Thread.Sleep(200);
            try
            {
                //解锁AT
                if ("YES".Equals(Global.appConfig.ATCmdUnLock) && !at_unlock)
                    CheckATValid(Global.appConfig.ATCmdUnLock);

                ClearUI();

                m_ScanValue = txtScan.Text;

                #region 对扫描值扩展为多IMEI,整机PCBASN绑定验证
                // With chkIMEIResource set to YES, VerifyScanValue first fills the condition from
                // the scan value. ReadNetDB then uses it to look up the related identifiers into
                // dicIMEI, and a lookup failure ends the run. SpotCheck later reads
                // dicIMEI["PCBASN"] from this result on UNISOCPRO.
                if ("YES".Equals(Global.appConfig.chkIMEIResource))
                {
                    SelectCondition condition = default(SelectCondition);
                    Global.VerifyScanValue(m_ScanValue, ref condition);
                    if (!NetDBHelper.ReadNetDB(Global.jointConfig.InterfaceAddress, m_ScanValue,
                        Global.jointConfig.ProjectName, Global.jointConfig.SubProjectName,
                        Global.jointConfig.Batch, ref dicIMEI, ref msg,condition))
                    {
                        AddToList(msg, MsgType.Fail);
                        return;
                    }
                }
                else
                {
                    // Without the resource check the scan value goes to TestVerifyIMEI, and its
                    // outcome is not checked here.
                    TestVerifyIMEI(m_ScanValue);
                }
                #endregion

                #region 读取扫描值
                // The scan value is taken again from the box, so the checks below judge the box's
                // current text.
                m_ScanValue = txtScan.Text;
                // For any scan type other than SMT, an empty scan only stops the run when the type
                // is IMEI. For SN, or any other type, the run goes on with an empty value.
                if (!"SMT".Equals(Global.funcTestCfg.Check_Scan_Type))
                {
                    if (String.IsNullOrEmpty(m_ScanValue))
                    {
                        if ("SN".Equals(Global.funcTestCfg.Check_Scan_Type))
                        {
                        }
                        else if ("IMEI".Equals(Global.funcTestCfg.Check_Scan_Type))
                        {
                            AddToList(Global.language.msgLan.ScanIMEIFirst, MsgType.Fail);
                            return;
                        }
                    }

                }
                // An SMT station with combined workstations needs a scanned PCBA serial, because
                // the number-writing step depends on it.
                if ("SMT".Equals(Global.funcTestCfg.Check_Scan_Type) && "YES".Equals(Global.appConfig.CombinWorkstations) && string.IsNullOrEmpty(m_ScanValue))
                {
                    AddToList("SMT 工位合并 需要先扫描PCBASN", MsgType.Fail);
                    return;
                }

                #endregion
                // The record is rebuilt for this run, starting with the scan type; the SSH, reader
                // and test steps add their keys after this point.
                data.Clear();
                data["SCANTYPE"] = Global.funcTestCfg.Check_Scan_Type;
                // isNeedClear stays true through SSH unlock, spot check and number writing, and is
                // set false just before testing. A return in between leaves it true.
                isNeedClear = true;

                #region 解锁SSH

                // OpenSSH returns true without doing anything unless CPECloseSSH is YES, so this
                // only blocks runs where SSH handling is configured.
                if (!OpenSSH(ref msg))//解锁ssh
                {
                    AddToList("解锁ssh失败!", MsgType.Fail);
                    return;
                }
                
                pBox_onekey.Image = Global.languageType == LanguageType.CN ? Resource.going_cn : Resource.going_en;
                // One address serves the spot check, the networked test and the failure report.
                string loginURL = Global.jointConfig.InterfaceAddress + "/interface/FunctionCheck";
                //抽检模式判断终端产品是否过站
                if (Global.jointConfig.JointTestMode)
                {
                   // SpotCheck has already put its own message in the list, so the run just ends.
                   if(!SpotCheck(loginURL))
                   {
                        return;
                    }
                }

                if("YES".Equals(Global.appConfig.CombinWorkstations))
                {

                    // Combined-workstation number writing must succeed before testing. The
                    // operation record is reported afterwards, and its result is not checked.
                    if(!Functest_onekeywritenum())
                    {
                        AddToList("工位合并写号失败!", MsgType.Fail);
                        pBox_onekey.Image = Global.languageType == LanguageType.CN ? Resource.fail_cn : Resource.fail_en;
                        return;
                    }
                    service.ReportOperationRecords("Functest_OnekeyWrite", ref msg);
                }
                // OpenFirstWay is paired with CloseFirstWay at the end of the method, which only
                // runs when no early return happened.
                if ("YES".Equals(SystemConfig.GetConfigData("AutoTestKey", string.Empty, true)))
                    OpenFirstWay();
                isNeedClear = false;

                #endregion

                #region 开始测试
                if (Global.jointConfig.JointTestMode)
                {
                    // When OnekeyTest_Net leaves posted false, PostFailData sends an ack 3 failure
                    // record. This happens whether the test passed or not.
                    bool posted = false;
                    success = OnekeyTest_Net(loginURL, ref posted, ref msg);//联网模式
                    if (!success)
                    {
                        // Shows the message and the failure image on the UI thread straight away;
                        // finally shows them again and also counts the run.
                        Invoke(new EventHandler(delegate
                        {
                            txt_Onekey.Text = msg;

                            if (Global.languageType == LanguageType.CN)
                            {
                                pBox_onekey.Image = success ? Resource.succ_cn : Resource.fail_cn;
                            }
                            else
                            {
                                pBox_onekey.Image = success ? Resource.succ_en : Resource.fail_en;
                            }
                        }));
                    }
                   
                    if (!posted)
                        PostFailData(loginURL);
                }
                else
                {
                    // Without joint mode the test runs locally and nothing is posted to the
                    // server.
                    success = OnekeyTest(ref msg);
                }
                #endregion
                // Restart and Reset follow the one-key flags whether or not the test passed, and
                // their results are not used.
                if (Global.oneKeyRead.Restart_Onekey)
                    Restart(ref msg);
                if (Global.oneKeyRead.Reset_Onekey)
                    Reset(ref msg);

                // After a passing combined-workstation run, ResetAfterOnekey decides the final
                // result, so a failed reset turns the run into a failure.
                if ("YES".Equals(Global.appConfig.CombinWorkstations) & success)
                    success = ResetAfterOnekey(ref msg);
            }
            catch (Exception ex)
            {
                // The exception does not change success, so an exception thrown after a passing
                // test, for example during Restart, still counts as a pass.
                AddToList(ex.Message, MsgType.Fail);
                Global.logger.Log(LogLevel.Error, ex.StackTrace);
            }
            finally
            {
                // Only a passing run sends card mode 0, the automatic mode, before the result is
                // shown, counted and saved.
                if (success)
                {
                    SendSwitchHandle(0);
                }
                ShowOnekeyTestSatus(success, msg,false);
                if (success)
                {
                    picture_netstate.Image = Resource.redLed;
                    swltch1 = true;
                }
                
                // dicIMEI is dropped so the next scan must look up its identifiers again.
                dicIMEI = null;
                txtScan.Enabled = true;
                txtScan.Text = "";
                txtScan.Focus();
            }
            Thread.Sleep(2000);
            isNeedClear = true;
            if ("YES".Equals(SystemConfig.GetConfigData("AutoTestKey", string.Empty, true)))
                CloseFirstWay();
        }

        /// <summary>
        /// The PCBA serial comes from dicIMEI on UNISOCPRO, which needs the network lookup to have
        /// run; on other platforms it is read from the device. Any exception, including a missing
        /// dicIMEI or PCBASN key, is logged and reported as a failure.
        /// </summary>
        private bool SpotCheck(string loginURL)
        {
            try
            {
                string msg="";
                if (Global.platformType == PlatformType.UNISOCPRO)
                {
                    m_pcbasn = dicIMEI["PCBASN"];
                }
                else
                {
                    if (!ReadPCBASN(ref msg))
                    {
                      
                        return false;
                    }
                }

                // The request is built by string concatenation with ack 1; the values are inserted
                // as they are, without JSON escaping.
                string json = "{\"method\":\"" + method + "\",\"ack\":1,\"params\":{\"pcbasn\":\"" + m_pcbasn + "\",\"workStation\":\"" +
                       Global.jointConfig.WorkNumber + "\",\"proName\":\"" + Global.jointConfig.ProjectName + "\",\"subProName\":\"" + Global.jointConfig.SubProjectName + "\",\"batch\":\"" +
                       Global.jointConfig.Batch + "\",\"operator\":\"" + Global.jointConfig.Operator + "\",\"deviceid\":\"" + Global.jointConfig.DeviceID + "\"}}";
                Global.logger.Log(LogLevel.Info, "Request:" + json);
                HttpWebResponse response = HttpRequestHelper.CreatePostHttpResponse(loginURL, 0, json, null, null);
                string answer = HttpRequestHelper.GetResponseString(response);
                Global.logger.Log(LogLevel.Info, "Response:" + answer);
                JObject jo = (JObject)JsonConvert.DeserializeObject(answer);
                string ack = jo["ack"].ToString();
                string status = jo["status"].ToString();
                string execFlag = jo["result"]["execFlag"].ToString();//联网状态
                msg = jo["message"].ToString();
                // The server accepts the unit only when all three match: ack "2", status "200" and
                // execFlag "1". Otherwise the server message is shown as a failure.
                if (ack == "2" && status == "200" && execFlag == "1")
                {
                    // The eSIM libraries are appended to the lists; a parse error here is only
                    // logged and does not fail the spot check.
                    try
                    {
                        GetESIMLibrary(jo["result"]["esim1Library"].ToString(), SimCardType.ESim);
                        GetESIMLibrary(jo["result"]["esim2Library"].ToString(), SimCardType.ESim2);
                        GetESIMLibrary(jo["result"]["esim3Library"].ToString(), SimCardType.ESim3);
                    }
                    catch (Exception ex)
                    {
                        Global.logger.Log(LogLevel.Info, "eSIM数据库异常：\r\n"+ ex.ToString()+ex.Message);
                    }


                    string spotEnable = jo["result"]["spotEnable"].ToString();
                    // With spot checking enabled, the returned check options replace the
                    // configuration through UpdateConfig, and a failed update stops the run. With
                    // it disabled, only a warning is shown and the run continues.
                    if ("1".Equals(spotEnable.Trim()))
                    {
                        string funckOptions = jo["result"]["funckOptions"].ToString();
                        Global.logger.Log(LogLevel.Info, "服务器返回检测项配置：\r\n" + funckOptions);
                        bool update = UpdateConfig(funckOptions);
                        if (!update)
                        {
                            AddToList("服务器抽检功能获取失败", MsgType.Warning);
                            return false;
                        }
                    }
                    else
                    {
                        AddToList("服务器抽检功能已关闭", MsgType.Warning);
                    }
                }
                else
                {
                    AddToList(msg,MsgType.Fail);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                AddToList(ex.Message, MsgType.Fail);
                Global.logger.Log(LogLevel.Info, ex.ToString()+ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Strips brackets, braces, quotes and all whitespace, then splits on commas and drops
        /// empty pieces. For example, [ "A1", "B2" ] becomes A1,B2 and then two entries. An object
        /// such as {"id":"X"} would become id:X, and an empty string adds nothing. Entries are
        /// appended, never replaced; ClearMemberValue is what empties the lists.
        /// </summary>
        private void GetESIMLibrary(string esimString, SimCardType eSIM)
        {
            string[] eSIM1 = esimString.Replace("[", "").Replace("]", "").Replace("{", "").Replace("}", "").Replace("\"", "").Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace(" ", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < eSIM1.Length; i++)
            {
                // Only the three eSIM card types map to a list; any other value adds nothing.
                switch (eSIM)
                {
                    case SimCardType.ESim:
                        esim1List.Add(eSIM1[i]);
                        Global.logger.Log(LogLevel.Info, "esim1Library：" + eSIM1[i]);
                        break;
                    case SimCardType.ESim2:
                        esim2List.Add(eSIM1[i]);
                        Global.logger.Log(LogLevel.Info, "esim2Library：" + eSIM1[i]);
                        break;
                    case SimCardType.ESim3:
                        esim3List.Add(eSIM1[i]);
                        Global.logger.Log(LogLevel.Info, "esim3Library：" + eSIM1[i]);
                        break;
                }

            }

        }
        /// <summary>
        /// Acts only when USB is inserted, VCardID is on, and the platform name contains MTK or
        /// equals UNISOC; otherwise it silently does nothing. It opens its own serial connection
        /// from the serial configuration for these commands.
        /// </summary>
        private void SendSwitchHandle(int status)
        {
            if (Global.USBInsert && Global.oneKeyRead.VCardID && (-1 != Global.platformType.ToString().IndexOf("MTK") || Global.platformType == PlatformType.UNISOC))
            {
                try
                {
                    string msg = "";
                    SerialTool serialToolcmf = new SerialTool(Global.serialsConfig.portName, Global.serialsConfig.baudRate, Global.serialsConfig.parity, Global.serialsConfig.dataBits);
                    string atCmd = "AT+FLASHBP=2";//AT+FLASHBP:保证工作模式2g的切换
                    // The AT+FLASHBP=2 reply is not checked; only the default-card command decides
                    // the outcome.
                    if ("YES".Equals(Global.appConfig.FlashBP))
                    {
                        serialToolcmf.SyncSendData(atCmd, ref msg, "OK", "\r\n", true);
                    }
                    atCmd = string.Format("AT+DEFAULTCARD={0}", status);
                    // The command expects an OK reply. Status 1 is reported as manual mode and 0
                    // as automatic mode, and any other status fails silently.
                    bool bo = serialToolcmf.SyncSendData(atCmd, ref msg, "OK", "\r\n", true);
                    serialToolcmf.Close();
                    if (!bo)
                    {
                        if (status == 1)
                            AddToList("多卡切换开启手动模式失败！", MsgType.Fail);
                        else if (status == 0)
                            AddToList("多卡切换开启自动动模式失败！", MsgType.Fail);
                    }
                }
                catch
                {
                    if (status == 1)
                        AddToList("多卡切换开启手动模式失败！", MsgType.Fail);
                    else if (status == 0)
                        AddToList("多卡切换开启自动动模式失败！", MsgType.Fail);
                }
            }
        }

        /// <summary>
        /// Resets the per-device values that readers and tests fill, setting the numeric signal
        /// strength to 0 and the rest to empty strings. It also empties the three eSIM library
        /// lists, which SpotCheck only ever appends to.
        /// </summary>
        private void ClearMemberValue()
        {
            m_ScanValue = "";
            m_APVer = "";
            m_APVerTime = "";
            m_CPVer = "";
            m_CPVerTime = "";
            m_APVerOwn = "";
            m_APVerTimeOwn = "";
            m_CPVerOwn = "";
            m_CPVerTimeOwn = "";
            m_imei = "";
            m_sn = "";
            m_pcbasn = "";
            m_mac = "";
            m_wifimac = "";
            m_ssid = "";
            m_wifikey = "";
            m_iStrength = 0;
            m_wifi = "";
            m_band = "";
            m_banks = "";
            m_sim = "";
            m_sd = "";
            m_charger = "";
            m_gsm = "";
            m_td = "";
            m_lte = "";
            m_wcdma = "";
            m_iccid = "";
            m_mifikey = "";
            m_oled = "";
            m_led = "";
            m_onekeyteststate = "";
            m_rssi2g = "";
            m_rssi3g = "";
            m_rssi4g = "";
            m_rssiresult = "";
            m_lockpn = "";
            m_islockpn = "";
            m_unlockpn = "";
            m_calbanks = "";
            m_signalingmode = "";
            m_setsignalingmode = "";
            m_closeatestate = "";
            m_checkatestate = "";
            m_caliresult = "";
            m_wifimac5g = "";
            m_ssid5g = "";
            m_wifistrength5g = "";
            m_wifikey5g = "";
            m_Current = "";
            m_chipID = "";
            m_virCardID = "";
            m_esim = "";
            m_esim2 = "";
            m_esim3 = "";
            m_brlanip = "";
            m_nal = "";
            m_customerCode = "";
            m_deviceModel = "";
            m_shortCode = "";
            esim1List.Clear();
            esim2List.Clear();
            esim3List.Clear();
        }

        /// <summary>
        /// Passes straight through to the service.
        /// </summary>
        private bool Close1826APPOWERIND(ref string msg)
        {
            return service.Close1826APPOWERIND(ref msg);//关闭APP_POWERIND
        }

        /// <summary>
        /// Does nothing and returns true unless CPECloseSSH is YES after trimming. A login failure
        /// returns false before data["OPENSSH"] is written; otherwise the key records "1" or "0"
        /// for the open result.
        /// </summary>
        private bool OpenSSH(ref string msg)
        {
            if ("YES".Equals(Global.appConfig.CPECloseSSH.Trim()))
            {
                string stdout = "";
                bool res = SSHFunHelper.Login(ref msg);
                if (!res)
                {
                    AddToList("Login error：" + msg, MsgType.Fail);
                    return false;
                }
                res = SSHFunHelper.OpenSSH(ref stdout, ref msg);
                data["OPENSSH"] = res ? "1" : "0";
                if (res)
                {
                    AddToList(msg, MsgType.Pass);
                }
                else
                {
                    AddToList(msg, MsgType.Fail);
                }
                return res;
            }
            return true;
        }

        /// <summary>
        /// Mirrors OpenSSH, with a login before closing and the result stored under
        /// data["CLOSESSH"].
        /// </summary>
        private bool CloseSSH(ref string msg)
        {
            if ("YES".Equals(Global.appConfig.CPECloseSSH.Trim()))
            {
                string stdout = "";
                bool res = SSHFunHelper.Login(ref msg);
                if (!res)
                {
                    AddToList("Login error：" + msg, MsgType.Fail);
                    return false;
                }
                res = SSHFunHelper.CloseSSH(ref stdout, ref msg);
                data["CLOSESSH"] = res ? "1" : "0";
                if (res)
                {
                    AddToList(msg, MsgType.Pass);
                }
                else
                {
                    AddToList(msg, MsgType.Fail);
                }
                return res;
            }
            return true;
        }
        /// <summary>
        /// Needs no login step. It records the raw status under data["CHECKSSH"] and passes only
        /// when the call succeeds and the trimmed status is "0". For example, status " 0 " passes,
        /// while "1" fails even when the call itself succeeds.
        /// </summary>
        private bool CheckSSH(ref string msg)
        {
            if ("YES".Equals(Global.appConfig.CPECloseSSH.Trim()))
            {
                string status = "";

                bool res = SSHFunHelper.CheckSSH(ref status, ref msg);
                data["CHECKSSH"] = status;

                if (res && "0".Equals(status.Trim()))
                {
                    AddToList(msg, MsgType.Pass);
                }
                else
                {
                    AddToList(msg, MsgType.Fail);
                }
                return res && "0".Equals(status.Trim()); // SSH 已关闭 (状态 0) 才通过
            }
            return true;
        }

        private void PostFailData(string loginURL)
        {
            string eSIM;
            // patchCard always has three slots. Each slot holds its eSIM value only when that
            // slot's joint-test flag is set, and an empty string otherwise. For example, with
            // flags on, off, on it becomes [m_esim, "", m_esim3]. The eight flag combinations are
            // each covered.
            if (Global.oneKeyRead.check_ESIM_JointTest && Global.oneKeyRead.check_ESIM2_JointTest && Global.oneKeyRead.check_ESIM3_JointTest)
            {
                // The fragment starts with a quote that closes the preceding esim3id value, and
                // the next part opens with a comma without a quote, because patchCard is an array
                // and not a string.
                eSIM = "\",\"patchCard\":" + string.Format("[\"{0}\",\"{1}\",\"{2}\"]", m_esim,m_esim2, m_esim3);
            }
            else if (Global.oneKeyRead.check_ESIM_JointTest && !Global.oneKeyRead.check_ESIM2_JointTest && Global.oneKeyRead.check_ESIM3_JointTest)
            {
                eSIM = "\",\"patchCard\":" + string.Format("[\"{0}\",\"{1}\",\"{2}\"]", m_esim, "", m_esim3);
            }
            else if (!Global.oneKeyRead.check_ESIM_JointTest && Global.oneKeyRead.check_ESIM2_JointTest && Global.oneKeyRead.check_ESIM3_JointTest)
            {
                eSIM = "\",\"patchCard\":" + string.Format("[\"{0}\",\"{1}\",\"{2}\"]", "", m_esim2, m_esim3);
            }
            else if (Global.oneKeyRead.check_ESIM_JointTest && Global.oneKeyRead.check_ESIM2_JointTest && !Global.oneKeyRead.check_ESIM3_JointTest)
            {
                eSIM = "\",\"patchCard\":" + string.Format("[\"{0}\",\"{1}\",\"{2}\"]", m_esim, m_esim2, "");
            }
            else if (!Global.oneKeyRead.check_ESIM_JointTest && Global.oneKeyRead.check_ESIM2_JointTest && !Global.oneKeyRead.check_ESIM3_JointTest)
            {
                eSIM = "\",\"patchCard\":" + string.Format("[\"{0}\",\"{1}\",\"{2}\"]", "", m_esim2, "");
            }
            else if (!Global.oneKeyRead.check_ESIM_JointTest && !Global.oneKeyRead.check_ESIM2_JointTest && Global.oneKeyRead.check_ESIM3_JointTest)
            {
                eSIM = "\",\"patchCard\":" + string.Format("[\"{0}\",\"{1}\",\"{2}\"]", "", "", m_esim3);
            }
            else if (Global.oneKeyRead.check_ESIM_JointTest && !Global.oneKeyRead.check_ESIM2_JointTest && !Global.oneKeyRead.check_ESIM3_JointTest)
            {
                eSIM = "\",\"patchCard\":" + string.Format("[\"{0}\",\"{1}\",\"{2}\"]", m_esim, "", "");
            }
            else
            {
                eSIM = "\",\"patchCard\":" + string.Format("[\"{0}\",\"{1}\",\"{2}\"]", "", "", "");
            }
            //失败上报
            string result2json = "{\"method\":\"" + method + "\",\"ack\":3,\"params\":{\"pcbasn\":\"" + m_pcbasn +
                "\",\"data\":\"" + 0 + "\",\"workStation\":\"" +
                Global.jointConfig.WorkNumber + "\",\"proName\":\"" + Global.jointConfig.ProjectName + "\",\"subProName\":\"" + Global.jointConfig.SubProjectName + "\",\"batch\":\"" +
                Global.jointConfig.Batch + "\"},\"funInfo\":{\"datetime\":\"" +
                DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\",\"cpver\":\""
                + m_CPVer + "\",\"releasetime\":\"" + m_CPVerTime + "\",\"sn\":\"" + m_sn + "\",\"pcbasn\":\"" + m_pcbasn + "\",\"mac\":\"" + m_mac +
                "\",\"imei\":\"" + m_imei + "\",\"ccid\":\"" + m_iccid + "\",\"ssid\":\"" + m_ssid +
                "\",\"band\":\"" + m_band + "\",\"sim\":\"" + m_sim + "\",\"sd\":\"" + m_sd + "\",\"mifikey\":\"" + m_mifikey +
                "\",\"oled\":\"" + m_oled + "\",\"led\":\"" + m_led + "\",\"gsmcaldata\":\"" + m_gsm + "\",\"tdcaldata\":\"" + m_td + "\",\"ltecaldata\":\"" + m_lte + "\",\"wcdmacaldata\":\"" + m_wcdma +
                "\",\"wifiKey\":\"" + m_wifikey + "\",\"wifi\":\"" + m_wifi + "\",\"wifistrength\":\"" + m_iStrength + "\",\"onekeyteststate\":\"" + m_onekeyteststate + "\",\"rssi2g\":\"" + m_rssi2g + "\",\"rssi3g\":\"" +
                m_rssi3g + "\",\"rssi4g\":\"" + m_rssi4g + "\",\"rssiresult\":\"" + m_rssiresult + "\",\"charge\":\"" + m_charger + "\",\"lockpn\":\"" + m_lockpn + "\",\"islockpn\":\"" + m_islockpn + "\",\"calbanks\":\"" +
                m_calbanks + "\",\"unlockpn\":\"" + m_unlockpn + "\",\"banks\":\"" + m_banks + "\",\"signalingmode\":\"" + m_signalingmode + "\",\"setsignalingmode\":\"" + m_setsignalingmode + "\",\"version\":\"" + m_APVer + "\",\"wifimac\":\"" +
                m_wifimac + "\",\"closeatestate\":\"" + m_closeatestate + "\",\"checkatestate\":\"" + m_checkatestate + "\",\"caliresult\":\"" + m_caliresult + "\",\"wifimac5g\":\"" + m_wifimac5g + "\",\"ssid5g\":\"" + m_ssid5g +
                "\",\"wifistrength5g\":\"" + m_wifistrength5g + "\",\"wifikey5g\":\"" + m_wifikey5g +
                "\",\"cpverown\":\"" + m_CPVerOwn + "\",\"cpvertimeown\":\"" + m_CPVerTimeOwn + "\",\"apverown\":\"" + m_APVerOwn + "\",\"apvertimeown\":\"" + m_APVerTimeOwn + "\",\"apvertime\":\"" + m_APVerTime +
                "\",\"vcardid\":\"" + m_virCardID + "\",\"chipid\":\"" + m_chipID + "\",\"esimid\":\"" + m_esim + "\",\"esim2id\":\"" + m_esim2 + "\",\"esim3id\":\"" + m_esim3 + eSIM + ",\"adc\":\"" + m_adc + "\",\"mmi\":\"" + m_mmi + "\",\"wificalstate\":\"" + wificaltate
                + "\",\"battery\":\"" + m_batterycheckresult + "\",\"wifi5g\":\"" + m_wifi5g + "\",\"usbmode\":\"" + checkusb + "\",\"nal\":\"" + m_nal + "\",\"devicemodel\":\"" + m_deviceModel + "\"" + ",\"customercode\":\"" + m_customerCode + "\",\"shortcode\":\"" + m_shortCode + "\"}}";
            Global.logger.Log(LogLevel.Info, result2json);
            // This call is not wrapped in a try block, so network or parse errors propagate to the
            // caller's catch.
            HttpWebResponse response = HttpRequestHelper.CreatePostHttpResponse(loginURL, 0, result2json, null, null);
            string answer = HttpRequestHelper.GetResponseString(response);
            Global.logger.Log(LogLevel.Info, answer);
            JObject jo = (JObject)JsonConvert.DeserializeObject(answer);
            string ack = jo["ack"].ToString();
            string status = jo["status"].ToString();
            string message = jo["message"].ToString();
            // Only ack "4" with status "405" counts as an accepted failure report; any other
            // answer puts the server message in the list as a failure.
            if (!(ack == "4" && status == "405"))
            {
                AddToList(message, MsgType.Fail);
            }
        }

        /// <summary>
        /// All UI changes run through Invoke on the form's thread. Unless isGoing is set, each call
        /// adds one to the success or failure count and saves the counts. With changeImage false
        /// the image stays as it is; otherwise the image follows the language, showing the
        /// in-progress image while isGoing and the success or failure image after.
        /// </summary>
        private void ShowOnekeyTestSatus(bool success, string msg, bool isGoing = false, bool changeImage = true)
        {
            Invoke(new EventHandler(delegate
            {
                txt_Onekey.Text = msg;
                if (!isGoing)
                {
                    if (success)
                    {
                            Global.appConfig.CountSuccess++;
                    }
                    else
                    {
                            Global.appConfig.CountFail++;
                    }
                    SaveCount();
                }
                if (changeImage)
                {
                    if (Global.languageType == LanguageType.CN)
                    {
                        if (isGoing)
                        {
                            pBox_onekey.Image = Resource.going_cn;
                        }
                        else
                        {                        
                            if ("YES".Equals(Global.appConfig.CombinWorkstations) && Global.combinedworkstation.CW_Reset_After_FuncTest && Global.combinedworkstation.CW_WaitReset_UntilSucess && !"SMT".Equals(Global.funcTestCfg.Check_Scan_Type))
                            {                                
                                pBox_onekey.Image = success ? Resource.succ_cn : Resource.fail_cn;
                            }
                            else
                            { 
                                pBox_onekey.Image = success ? Resource.succ_cn : Resource.fail_cn;
                            }
                        }
                    }
                    else
                    {
                        if (isGoing)
                        {
                            pBox_onekey.Image = Resource.going_en;
                        }
                        else
                        {
                            if ("YES".Equals(Global.appConfig.CombinWorkstations) && Global.combinedworkstation.CW_Reset_After_FuncTest && Global.combinedworkstation.CW_WaitReset_UntilSucess  && !"SMT".Equals(Global.funcTestCfg.Check_Scan_Type))
                            {                                
                                pBox_onekey.Image = success ? Resource.succ_en : Resource.fail_en;
                            }
                            else
                            { 
                                pBox_onekey.Image = success ? Resource.succ_en : Resource.fail_en;
                            }
                        }
                    }
                }
            }));
        }
    }
}
