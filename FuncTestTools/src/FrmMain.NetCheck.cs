/*
 * Part of the main form that watches the link to the device under test and runs the single test
 * buttons. ShowSSHMode runs on a worker thread started by FrmMain_Load. It loads the gateway and
 * login settings into Global.sshConfig and, based on Global.platformType, starts one-second
 * System.Timers callbacks. OnTimerA or OnTimerD ping the gateways, set the network LED and count
 * failed polls in m_ilosenetcount, and OnTimerB clears the ARP cache through Execute once that
 * shared count passes two. OnTimerC fetches the joint-test configuration over HTTP to set the
 * spot-check LED. The button handlers shown go through FuncCall, which checks Global.ControlPass,
 * closes the shared SSH and HTTP helper instances and shows the PASS or FAIL picture through
 * ShowTestResult.
 */
using Notion.ProductionTools.Components;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NLog;
using System.Timers;
using Notion.ProductionTools;
using System.Diagnostics;
using Notion.ProductionTools.upgrade;
using Notion.ProductionTools.AllEnum;
using Notion.ProductionTools.Languages;
using Newtonsoft.Json;

namespace FuncTestTools
{
    public partial class FrmMain : Form
    {
        #region Net Response check  
        /// <summary>
        /// Runs on the thread started in FrmMain_Load. Handlers are attached with +=, so this is
        /// expected to run once per form, and each extra call would attach another copy of every
        /// callback.
        /// </summary>
        private void ShowSSHMode()
        {
            Global.sshConfig.Gateway = SystemConfig.GetConfigData(Tags.sshGateway, string.Empty, true);
            Global.sshConfig.ModuleGateway = SystemConfig.GetConfigData("ModuleGateway", string.Empty, true);
            Global.sshConfig.UserName = SystemConfig.GetConfigData(Tags.sshUserName, string.Empty, true);
            Global.sshConfig.Password = SystemConfig.GetConfigData(Tags.sshPassword, string.Empty, true);
            // Falls back to 22, the standard SSH port, when no port is configured.
            Global.sshConfig.port = Convert.ToInt32(SystemConfig.GetConfigData(Tags.sshPort, 22));

            //modulePassword
            Global.sshConfig.ModulePassword = SystemConfig.GetConfigData(Tags.sshPassword, string.Empty, true);

            // These platforms poll with OnTimerA. TDD and ROUTER poll with OnTimerD. Any other
            // platform gets no polling, so the network LED stays at the red set in FrmMain_Load.
            if (Global.platformType == PlatformType.MACAU_VZ || Global.platformType == PlatformType.GATEWAY_MTK || Global.platformType == PlatformType.MTK100
                || Global.platformType == PlatformType.MCP || Global.platformType == PlatformType.MTK100_VZ || Global.platformType == PlatformType.MTK200_TDD_FWA
                || Global.platformType == PlatformType.MACAU)
            {
                // One tick per second. OnTimerA turns its own timer off while it runs, so a slow
                // ping only delays the next tick and ticks never overlap.
                aTimer.Interval = 1000;
                aTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerA);
                aTimer.Enabled = true;

                bTimer.Interval = 1000;
                // OnTimerB runs alongside the polling timer and acts on the failure count that the
                // polling timer builds up.
                bTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerB);
                bTimer.Enabled = true;
            }
            else if (Global.platformType == PlatformType.TDD || Global.platformType == PlatformType.ROUTER)
            {
                dTimer.Interval = 1000;
                dTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerD);
                dTimer.Enabled = true;

                bTimer.Interval = 1000;
                bTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerB);
                bTimer.Enabled = true;
            }

            // Left disabled here. OnTimerC turns itself off and never turns itself back on, so
            // each time this timer is enabled it makes one fetch about 10 ms later.
            cTimer.Interval = 10;
            cTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerC);
            cTimer.Enabled = false;
        }

        /// <summary>
        /// Asks Windows (WinINet InternetGetConnectedState) whether the PC has any network
        /// connection at all. The connection-type flags are discarded and the reserved argument
        /// must be 0.
        /// </summary>
        private bool IsNetConnected()
        {
            int con_flags = 0;
            return InternetGetConnectedState(out con_flags, 0);
        }

        /// <summary>
        /// Polls the link once. m_bconnected starts false on every pass and is set true only on a
        /// good path. swltch1 works as a latch for the first success after a loss: it is cleared on
        /// success and set again on failure, so control verification and scan-data fetching run
        /// once per reconnect, not on every tick.
        /// </summary>
        private void OnTimerA(object sender, ElapsedEventArgs e)
        {
            aTimer.Enabled = false;
            m_bconnected = false;
            if (IsNetConnected())
            {
                // The main gateway is pinged on every pass, and its result is compared to the
                // literal "Success" in both branches below.
                string strSSHResult = Global.PingResult(Global.sshConfig.Gateway);
                if (BIsInserted)
                {

                    // With BIsInserted set, both the module gateway and the main gateway must
                    // answer. The module gateway ping runs first in this condition.
                    if ("Success" == Global.PingResult(Global.sshConfig.ModuleGateway) && strSSHResult == "Success")
                    {
                        // The WebUI password step runs only on the first success after a loss,
                        // only for MACAU or ROUTER, and only when WebUIpwd is exactly "YES".
                        if ((Global.platformType == PlatformType.MACAU || Global.platformType == PlatformType.ROUTER) && Global.appConfig.WebUIpwd.Equals("YES") && swltch1)
                        {
                            //webui 
                            if (Global.GetWebUIPassWordFromIMEI(""))
                            {
                                m_bconnected = true;
                                m_ilosenetcount = 0;
                                Invoke(new EventHandler((s, a) => picture_netstate.Image = Resource.greenLed));
                                swltch1 = false;
                                // When the tool is not controlled, ControlPass is simply set true.
                                // Otherwise ControlVerity runs, and the check below reads whatever
                                // ControlPass holds afterwards.
                                if (Global.Controlled)
                                {
                                    ControlVerity();
                                }
                                else
                                {
                                    Global.ControlPass = true;
                                }

                                if (Global.ControlPass)
                                {
                                    // Scan data is fetched only when either scan option is exactly
                                    // "YES". The comparison is case-sensitive.
                                    if (Global.appConfig.chkScanGetPCBASN.Equals("YES") || Global.appConfig.chkScanGetESIM.Equals("YES"))
                                    {
                                        GetScanData();
                                    }
                                }
                                else
                                {
                                    this.AddToList("Tool control verification failed!", MsgType.Error);
                                }
                            }
                            else
                            {
                                // A failed WebUI password read counts as a failed poll.
                                // m_bconnected stays false, so the red-LED block at the end runs
                                // and swltch1 stays set for a retry.
                                m_ilosenetcount++;
                            }
                        }
                        else if (swltch1)
                        {
                            // Same reconnect handling as above, without the WebUI password step.
                            m_bconnected = true;
                            m_ilosenetcount = 0;
                            Invoke(new EventHandler((s, a) => picture_netstate.Image = Resource.greenLed));
                            swltch1 = false;
                            if (Global.Controlled)
                            {
                                ControlVerity();
                            }
                            else
                            {
                                Global.ControlPass = true;
                            }

                            if (Global.ControlPass)
                            {
                                if (Global.appConfig.chkScanGetPCBASN.Equals("YES") || Global.appConfig.chkScanGetESIM.Equals("YES"))
                                {
                                    GetScanData();
                                }
                            }
                            else
                            {
                                this.AddToList("Tool control verification failed!", MsgType.Error);
                            }
                        }
                        else
                        {
                            // Steady state: the link was already up last pass, so only the LED is
                            // refreshed and the counters kept at zero.
                            m_bconnected = true;
                            m_ilosenetcount = 0;
                            Invoke(new EventHandler((s, a) => picture_netstate.Image = Resource.greenLed));
                            swltch1 = false;
                        }
                    }
                    else
                    {
                        m_ilosenetcount++;
                    }
                }
                else
                {
                    // With nothing inserted, only the main gateway ping matters.
                    if (strSSHResult == "Success")
                    {
                        // The link is marked up and the count reset on every platform, but the LED
                        // is only set on MACAU, so other platforms keep their current LED in this
                        // branch.
                        m_bconnected = true;
                        m_ilosenetcount = 0;
                        if (Global.platformType == PlatformType.MACAU)
                        {
                            if (swltch1)
                            {
                                if (Global.appConfig.WebUIpwd.Equals("YES"))
                                {
                                    if (Global.GetWebUIPassWordFromIMEI(""))
                                    {
                                        // Checknetwork reads the IMEI from the device. If it
                                        // fails, m_bconnected is still true, so the red block
                                        // below is skipped, but swltch1 stays set and the whole
                                        // step is tried again next second.
                                        if (Checknetwork())
                                        {
                                            Invoke(new EventHandler((s, a) => picture_netstate.Image = Resource.greenLed));
                                            // Clearing isDeviceRe lets ClearUI clear the screen
                                            // again, because ClearUI returns early while
                                            // isDeviceRe is true.
                                            isDeviceRe = false;
                                            swltch1 = false;
                                            if (Global.Controlled)
                                            {
                                                ControlVerity();
                                            }
                                            else
                                            {
                                                Global.ControlPass = true;
                                            }

                                            // Unlike the inserted-device path, this path does not
                                            // fetch scan data. It only reports a failed control
                                            // check.
                                            if (!Global.ControlPass)
                                            {
                                                this.AddToList("Tool control verification failed!", MsgType.Error);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (Checknetwork())
                                    {
                                        Invoke(new EventHandler((s, a) => picture_netstate.Image = Resource.greenLed));
                                        isDeviceRe = false;
                                        swltch1 = false;

                                        if (Global.Controlled)
                                        {
                                            ControlVerity();
                                        }
                                        else
                                        {
                                            Global.ControlPass = true;
                                        }

                                        if (!Global.ControlPass)
                                        {
                                            this.AddToList("Tool control verification failed!", MsgType.Error);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Already latched after an earlier success, so only the green LED
                                // is refreshed.
                                Invoke(new EventHandler((s, a) => picture_netstate.Image = Resource.greenLed));
                            }

                        }
                    }
                    else
                    {
                        m_ilosenetcount++;
                    }
                }
            }
            else
            {
                // No OS-level connection, so the gateways are not pinged.
                m_ilosenetcount++;
            }


            // Any failed pass turns the LED red and re-arms swltch1, so the next success repeats
            // the reconnect steps. It also drops ControlPass and ControlWrite, and FuncCall then
            // refuses to run tests until verification passes again.
            if (!m_bconnected && m_ilosenetcount > 0)
            {
                Invoke(new EventHandler((s, a) => picture_netstate.Image = Resource.redLed));
                swltch1 = true;
                Global.ControlPass = Global.ControlWrite = false;
            }

            // Restarted only after all the work is done, so the next tick counts from the end of
            // this pass.
            aTimer.Enabled = true;
        }

        /// <summary>
        /// Polling for TDD and ROUTER, with the same shape as OnTimerA but narrower. It never runs
        /// control verification or changes ControlPass. When BIsInserted is false it always counts
        /// a failure, whatever the ping result.
        /// </summary>
        private void OnTimerD(object sender, ElapsedEventArgs e)
        {
            dTimer.Enabled = false;
            m_bconnected = false;
            if (IsNetConnected())
            {
                string strSSHResult = Global.PingResult(Global.sshConfig.Gateway);
                if (BIsInserted)
                {

                    if ("Success" == Global.PingResult(Global.sshConfig.ModuleGateway) && strSSHResult == "Success")
                    {
                        if ((Global.platformType == PlatformType.MACAU || Global.platformType == PlatformType.ROUTER) && Global.appConfig.WebUIpwd.Equals("YES") && swltch1)
                        {
                            //webui 

                            if (Global.GetWebUIPassWordFromIMEI(""))
                            {
                                m_bconnected = true;
                                m_ilosenetcount = 0;
                                Invoke(new EventHandler((s, a) => picture_netstate.Image = Resource.greenLed));
                                swltch1 = false;
                                // Scan data is fetched here without any ControlPass check.
                                if (Global.appConfig.chkScanGetPCBASN.Equals("YES") || Global.appConfig.chkScanGetESIM.Equals("YES"))
                                {
                                    GetScanData();
                                }
                            }
                            else
                            {
                                m_ilosenetcount++;
                            }
                        }
                        else if (swltch1)
                        {
                            m_bconnected = true;
                            m_ilosenetcount = 0;
                            Invoke(new EventHandler((s, a) => picture_netstate.Image = Resource.greenLed));
                            swltch1 = false;

                            if (Global.appConfig.chkScanGetPCBASN.Equals("YES") || Global.appConfig.chkScanGetESIM.Equals("YES"))
                            {
                                GetScanData();
                            }
                        }
                        else
                        {
                            m_bconnected = true;
                            m_ilosenetcount = 0;
                            Invoke(new EventHandler((s, a) => picture_netstate.Image = Resource.greenLed));
                            swltch1 = false;
                        }
                    }
                    else
                    {
                        m_ilosenetcount++;
                    }
                }
                else
                {
                    // With nothing inserted, the link is treated as down even when the gateway
                    // answered.
                    m_ilosenetcount++;
                }
            }
            else
            {
                m_ilosenetcount++;
            }

            // Unlike OnTimerA, a failure here leaves ControlPass and ControlWrite as they are.
            if (!m_bconnected && m_ilosenetcount > 0)
            {
                Invoke(new EventHandler((s, a) => picture_netstate.Image = Resource.redLed));
                swltch1 = true;
            }

            dTimer.Enabled = true;
        }

        /// <summary>
        /// Works as a recovery step shared with the polling timers. When m_ilosenetcount passes
        /// two, the ARP cache is cleared and the count starts again. Example: failed polls push the
        /// count to 1, 2, 3, and at 3 this runs and resets it to 0, so the next clear needs three
        /// more failures.
        /// </summary>
        private void OnTimerB(object sender, ElapsedEventArgs e)
        {
            bTimer.Enabled = false;

            if (m_ilosenetcount > 2)
            {
                // The 1 ms limit applies only to WaitForExit. Execute then calls ReadToEnd, which
                // keeps reading until the command's output stream closes.
                Execute("arp -d", 1);
                m_ilosenetcount = 0;
            }

            bTimer.Enabled = true;
        }

        /// <summary>
        /// Runs once per enable and does not re-enable itself. In joint-test mode it asks the
        /// interface server for the batch's configuration and shows the spot-check flag on
        /// pictureBox_sc. Outside joint mode the LED is simply red.
        /// </summary>
        private void OnTimerC(object sender, ElapsedEventArgs e)
        {
            cTimer.Enabled = false;
            if (Global.jointConfig.JointTestMode)
            {
                try
                {
                    // The batch value is appended to the query string exactly as configured.
                    string url = Global.jointConfig.InterfaceAddress + "/interface/getProConfig?batch=" + Global.jointConfig.Batch;
                    Global.logger.Log(LogLevel.Info, "URL:" + url);
                    var response = HttpRequestHelper.CreateGetHttpResponse(url, 0, null, null);
                    string answer = HttpRequestHelper.GetResponseString(response);

                    Global.logger.Log(LogLevel.Info, "Response:" + answer);

                    // The response must be a JSON object. Any other shape makes the cast throw,
                    // and the catch below shows red.
                    Newtonsoft.Json.Linq.JObject jsonRes = (Newtonsoft.Json.Linq.JObject)JsonConvert.DeserializeObject(answer);

                   
                    // Only the exact text "1" turns spot check on. For example,
                    // {"data":{"funSpotCheck":1}} gives true, while 0, "0" or a missing key give
                    // false, or an exception that the catch handles.
                    Global.funSpotCheck = "1" == jsonRes["data"]["funSpotCheck"].ToString();
                    this.Invoke(new EventHandler(delegate
                    {
                        pictureBox_sc.Image = Global.funSpotCheck? Resource.greenLed  : Resource.redLed;
                    }));
                }
                catch (Exception ex)
                {
                    // A network, parse or missing-key error switches the LED to red, but
                    // Global.funSpotCheck keeps whatever value it had before.
                    this.Invoke(new EventHandler(delegate
                    {
                        pictureBox_sc.Image = (Resource.redLed);
                    }));
                    Global.logger.Log(LogLevel.Error, ex.Message + ex.ToString());
                }
            }
            else
            {
                this.Invoke(new EventHandler(delegate
                {
                    pictureBox_sc.Image = (Resource.redLed);
                }));
            }
        }
        /// <summary>
        /// Turns any exception from the IMEI read into false and logs it, so the polling timer only
        /// sees a yes-or-no answer.
        /// </summary>
        public bool Checknetwork()
        {
            string msg = "";
            try
            {
                return ReadIMEI1(ref msg);
            }
            catch (Exception ex)
            {
                Global.logger.Log(LogLevel.Error, "webUI登录失败：" + ex.Message + ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// Closes the three shared helper instances before reading, as FuncCall and ClearUI also do
        /// before device access. A successful read leaves the IMEI in m_imei.
        /// </summary>
        private bool ReadIMEI1(ref string msg)
        {
            SSHHelperEx.GetInstance().Close();
            SSHModelHelper.GetInstance().Close();
            CPEHttpHelper.GetInstance().Close();
            bool result = service.ReadIMEI1(ref m_imei, ref msg);
            return result;
        }
        /// <summary>
        /// Runs a command through cmd.exe /C with no window and captures its standard output. It
        /// returns "" for a null or empty command and also when starting or reading fails, because
        /// every exception is swallowed. A milliseconds value of 0 means wait without limit.
        /// Standard error is not captured.
        /// </summary>
        public static string Execute(string dosCommand, int milliseconds)
        {
            string output = "";
            if (dosCommand != null && !dosCommand.Equals(""))
            {
                Process process = new Process();

                ProcessStartInfo startInfo =
                    new ProcessStartInfo()
                    {
                        FileName = "cmd.exe",
                        Arguments = "/C " + dosCommand,
                        UseShellExecute = false,
                        RedirectStandardInput = false,
                        RedirectStandardOutput = true,
                        CreateNoWindow = true
                    };

                process.StartInfo = startInfo;
                try
                {
                    if (process.Start())
                    {
                        if (milliseconds == 0)
                        {
                            process.WaitForExit();
                        }
                        else
                        {
                            process.WaitForExit(milliseconds);
                        }
                        // Read after the wait, so the text holds whatever the command wrote before
                        // its output stream closed.
                        output = process.StandardOutput.ReadToEnd();


                    }
                }
                catch
                {

                }
                finally
                {
                    // Close releases the process resources whether or not the command started.
                    if (process != null)
                        process.Close();
                }
            }
            return output;
        }

        #endregion

        #region Claer DataResult

        /// <summary>
        /// Always closes the helper connections first, even when clearing is skipped. The controls
        /// are cleared only when isNeedClear is true and isDeviceRe is false. The clearing itself
        /// is marshalled onto the UI thread through Invoke, so this can be called from worker
        /// threads.
        /// </summary>
        private void ClearUI()
        {
            SSHHelperEx.GetInstance().Close();
            SSHModelHelper.GetInstance().Close();
            CPEHttpHelper.GetInstance().Close();
            if (!isNeedClear || isDeviceRe)
                return;
            this.Invoke(new EventHandler(delegate
            {
                ClearMemberValue();
                // The SIM card type goes back to Unknown along with the member values.
                on_work.on_work = SimCardType.Unknown;
                //banner
                txtAPVer.Text = "";
                txtCPVer.Text = "";
                txtCPVerTime.Text = "";
                txtIMEI.Text = "";
                txtSN.Text = "";
                txtPCBASN.Text = "";
                txtWIFIMAC.Text = "";
                txtSSID.Text = "";
                txtWIFIKEY.Text = "";
                txt5GSSIDName.Text = "";
                txtWIFIStrenth.Text = "";
                txtWIFI.Text = "";
                txtBAND.Text = "";
                txtBANKS.Text = "";
                txtSIM.Text = "";
                txtSD.Text = "";
                txtCharger.Text = "";
                txtOledLcd.Text = "";
                txtLed.Text = "";
                txtkeytest.Text = "";
                txtRFG.Text = "";
                txtRFT.Text = "";
                txtRFL.Text = "";
                txtRFW.Text = "";
                txtRNR.Text = "";
                txtRF2G.Text = "";
                txtRF3G.Text = "";
                txtRF4G.Text = "";
                txtICCID.Text = "";
                txt5GWIFIMAC.Text = "";
                txt5GSSID.Text = "";
                txt5GSSIDName.Text = "";
                txt5GWifiStrength.Text = "";
                txt5GWIFIKEY.Text = "";
                txtSSIDNAME.Text = "";
                txtChargeCurrnetResult.Text = "";
                txtCurrent.Text = "";
                //ownner
                textBox_readverOwn.Text = "";
                textBox_readverTimeOwn.Text = "";
                textBox_readapverTime.Text = "";
                textBox_readapverOwn.Text = "";
                textBox_readapverTimeOwn.Text = "";
                txtChipID.Text = "";
                txtBrlanIP.Text = "";
                txtVirtualID.Text = "";
                txtNal.Text = "";
                txtDeviceModel.Text = "";
                txtCustomer.Text = "";
                txtShortCode.Text = "";
                //listview
                lvwMsg.Items.Clear();
                // Both result pictures go back to the neutral image.
                pBox.Image = Resource.normal;
                pBox_onekey.Image = Resource.normal;
            }));

        }
        #endregion

        #region fun gateway



        /// <summary>
        /// Always sends Close1826APPOWERIND and waits one second first. The AT check then runs only
        /// when ATCmdUnLock is "YES", a USB device is inserted or OpenWrt is "YES", and the
        /// platform is not MACAU. It returns true when the check is off. When it is on, it reads
        /// the IMEI, builds a password from it and has the device validate it.
        /// </summary>
        private bool CheckATValid(string ATCmdUnLock)
        {
            string msg = "";
            string imei = "";
            service.Close1826APPOWERIND(ref msg);
            Thread.Sleep(1000);
            if ("YES".Equals(ATCmdUnLock) && (Global.USBInsert || "YES".Equals(Global.appConfig.OpenWrt)) && Global.platformType != PlatformType.MACAU)
            {
                // Reset before the attempt, so a failed or thrown attempt leaves at_unlock false
                // and last_imei empty.
                at_unlock = false;
                last_imei = "";
                try
                {
                    AddToList("ATCmdUnLock Config  is Enabled.", MsgType.Normal);
                    if (!service.ReadIMEI(ref imei, ref msg))
                    {
                        AddToList(msg, MsgType.Faile);
                        return false;
                    }
                    // The auth values are loaded on first use and cached in Global.auth for later
                    // calls.
                    if (Global.auth == null)
                        Global.auth = Global.GetAuth();
                    // The password comes from the IMEI, PasswordBit.six, and the ATUnlock16front
                    // and ATUnlock16back values of the cached auth.
                    string pwd = Global.PasswordByIMEI(imei, PasswordBit.six, Global.auth.ATUnlock16front, Global.auth.ATUnlock16back);
                    // An empty password skips the device check entirely. msg then still holds the
                    // text from ReadIMEI and is logged as a failure.
                    if (!string.IsNullOrEmpty(pwd) && service.CheckATValid(pwd, ref msg))
                    {
                        last_imei = imei;
                        at_unlock = true;
                        AddToList(msg, MsgType.Pass);
                        return true;
                    }
                    else
                    {
                        last_imei = "";
                        AddToList(msg, MsgType.Faile);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    AddToList(ex.Message, MsgType.Faile);
                    Global.logger.Log(LogLevel.Error, ex.StackTrace);
                    return false;
                }
            }
            else
            {
                AddToList("ATCmdUnLock Config  is Closed.", MsgType.Normal);
                return true;
            }
        }
        #endregion

        #region Show TestResult
        /// <summary>
        /// Overwrites result with "PASS" or "FAIL", so the caller's message is replaced. It shows
        /// the result picture in Chinese, or in English for any other language, and plays pass.wav
        /// or fail.wav from the working directory when sound is on. It returns success unchanged.
        /// </summary>
        private bool ShowTestResult(bool success, bool sound, ref string result)
        {
            if (success)
            {
                result = "PASS";
                if (Global.languageType == LanguageType.Chinese)
                {
                    pBox.Image = Resource.succ_cn;
                }
                else
                {
                    pBox.Image = Resource.succ_en;
                }
                if (sound)
                {
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer("pass.wav");
                    // SoundPlayer.Play plays the sound asynchronously, so this does not block the
                    // UI thread while it plays.
                    player.Play();
                }
            }
            else
            {
                result = "FAIL";
                if (Global.languageType == LanguageType.Chinese)
                {
                    pBox.Image = Resource.fail_cn;
                }
                else
                {
                    pBox.Image = Resource.fail_en;
                }
                if (sound)
                {
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer("fail.wav");
                    player.Play();
                }
            }
            return success;
        }
        #endregion
        #region Opration

        #region Base Functions
        /// <summary>
        /// Unregisters the USB watcher and status delegate and closes the helper connections.
        /// Environment.Exit then ends the whole process, including the worker threads and the
        /// polling timers.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_ezUSB.RemoveUSBEventWatcher();
            setStatus -= new SetStatusMethod(InvokSetStatus);
            SSHHelperEx.GetInstance().Close();
            SSHModelHelper.GetInstance().Close();
            CPEHttpHelper.GetInstance().Close();
            Environment.Exit(0);
        }
        /// <summary>
        /// Wraps one test button. It refuses to run while ControlPass is false and closes the
        /// helper connections before each run. The button is disabled during the call. funCall runs
        /// on the UI thread, so DoEvents is called first to repaint the button and picture before
        /// the form blocks. With checknet set, the progress picture, the result picture and the
        /// exception message are all skipped.
        /// </summary>
        private bool FuncCall(Button btn, CallDelegate funCall, bool checknet = false)
        {
            try
            {
                if (!Global.ControlPass)
                {
                    AddToList("Tool control verification failed, unable to use this function!", MsgType.Faile);
                    return false;
                }
                SSHHelperEx.GetInstance().Close();
                SSHModelHelper.GetInstance().Close();
                CPEHttpHelper.GetInstance().Close();

                btn.Enabled = false;
                if (!checknet)
                {
                    pBox.Image = (Global.languageType == LanguageType.Chinese ? Resource.going_cn : Resource.going_en);
                }
                string msg = "";
                // Clears the previous result text before the new run.
                ShowResult("");
                Application.DoEvents();
                // The test returns its message through msg, but the call to ShowTestResult below
                // overwrites msg with PASS or FAIL.
                bool result = funCall(ref msg);
                if (!checknet)
                {
                    ShowTestResult(result, "YES".Equals(Global.appConfig.VoicePrompt), ref msg);
                }
                btn.Enabled = true;
                btn.Focus();

                Application.DoEvents();
                return result;
            }
            catch (Exception ex)
            {
                // The button is re-enabled on failure too, so an exception in funCall does not
                // leave it stuck disabled.
                btn.Enabled = true;
                if (!checknet)
                {
                    pBox.Image = (Global.languageType == LanguageType.Chinese ? Resource.fail_cn : Resource.fail_en);
                    AddToList(ex.Message, MsgType.Faile);
                }
                return false;
            }
        }

        /// <summary>
        /// Reloads the counters from the config, with 0 as the default, then shows them. Yield is
        /// success divided by the total, with the total floored at 1. Example: 45 passes and 5
        /// fails give 0.9, shown with the "P" format as 90.00 %. With no tests run, 0/1 gives 0.00
        /// %.
        /// </summary>
        private void ShowCount()
        {
            Global.appConfig.CountFail = SystemConfig.GetConfigData(Tags.CountFail, 0);
            Global.appConfig.CountSuccess = SystemConfig.GetConfigData(Tags.CountSuccess, 0);
            lblPASS.Text = "PASS:" + Global.appConfig.CountSuccess.ToString();
            lblFAIL.Text = "FAIL:" + Global.appConfig.CountFail.ToString();
            lblYield.Text = "Yield:" + (Convert.ToDouble(Global.appConfig.CountSuccess) / Convert.ToDouble(Math.Max(Global.appConfig.CountFail + Global.appConfig.CountSuccess, 1))).ToString("P");
        }
        /// <summary>
        /// Persists the in-memory counters instead of reloading them, then refreshes the same three
        /// labels with the same yield formula as ShowCount.
        /// </summary>
        private void SaveCount()
        {
            SystemConfig.WriteConfigData(Tags.CountFail, Global.appConfig.CountFail.ToString(), true);
            SystemConfig.WriteConfigData(Tags.CountSuccess, Global.appConfig.CountSuccess.ToString(), true);
            lblPASS.Text = "PASS:" + Global.appConfig.CountSuccess.ToString();
            lblFAIL.Text = "FAIL:" + Global.appConfig.CountFail.ToString();
            lblYield.Text = "Yield:" + (Convert.ToDouble(Global.appConfig.CountSuccess) / Convert.ToDouble(Math.Max(Global.appConfig.CountFail + Global.appConfig.CountSuccess, 1))).ToString("P");
        }
        #endregion

        /// <summary>
        /// Runs the form setup in order: LEDs, message list columns, a USB watcher polling every
        /// second, scan port, joint-mode LED, language and config. Only then are the COM and SSH
        /// setups started on their own threads, so ShowSSHMode reads settings after GetConfig has
        /// run. Exceptions thrown inside those two threads are not caught by this try.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                picture_netstate.Image = Resource.redLed;
                // Shows the current Global.funSpotCheck until OnTimerC replaces it.
                pictureBox_sc.Image = (Global.funSpotCheck ? Resource.greenLed : Resource.redLed);
                toolType = SystemConfig.GetConfigData(Tags.toolType, 0);
                lvwMsg.View = View.Details;

                // Two columns, time and message, for the log list.
                lvwMsg.Columns.Add("time", 80, HorizontalAlignment.Left);
                lvwMsg.Columns.Add("Msg", 500, HorizontalAlignment.Left);

                m_ezUSB.AddUSBEventWatcher(USBEventHandler, USBEventHandler, new TimeSpan(0, 0, 1));
                GetScanPort();
                ShowJointMode();
                SetLanguage();
                GetConfig();

                // The rest of FrmMain_Load continues while ShowComMode and ShowSSHMode run, so
                // neither thread is waited on.
                System.Threading.Thread thread = new Thread(ShowComMode);
                thread.Start();
                System.Threading.Thread sshthread = new Thread(ShowSSHMode);
                sshthread.Start();
                ShowCtrl(Global.platformType);
                ShowUSBMode();
                ShowCount();
                Upgrade.Deloldpath();
                Load_Menu(Global.language);
            }
            catch (Exception ex)
            {
                Global.logger.Log(LogLevel.Error, ex.StackTrace);
                AddToList(ex.Message, MsgType.Faile);
            }
        }

        /// <summary>
        /// Enables the three USB buttons only when USBMode is exactly "YES" after trimming. An
        /// empty or missing setting disables them.
        /// </summary>
        private void ShowUSBMode()
        {
            Global.funcTestCfg.USBMode = SystemConfig.GetConfigData(Tags.USBMode, string.Empty, true);

            bool isEnable = "YES".Equals(Global.funcTestCfg.USBMode.Trim());

            btnReadUSB.Enabled = isEnable;
            btnLinuxUSB.Enabled = isEnable;
            btnWindowsUSB.Enabled = isEnable;
        }

        /// <summary>
        /// On every platform except MTK200_TDD_FWA and MCP, bank reading is turned off in both the
        /// one-key and the single-read settings, and its box and button are disabled. The TDM port
        /// label appears only when one-key charging current is enabled.
        /// </summary>
        private void ShowCtrl(PlatformType platformType)
        {
            if (platformType != PlatformType.MTK200_TDD_FWA && platformType != PlatformType.MCP)
            {
                Global.oneKeyRead.R_Banks_Onekey = false;
                Global.singleRead.R_Banks_Single = false;
                txtBANKS.Enabled = Global.singleRead.R_Banks_Single;
                btnReadBANKS.Enabled = Global.singleRead.R_Banks_Single;
            }

            txtGate.Text = Global.funcTestCfg.ChargeCurrentGate;
            if (Global.oneKeyRead.ChargingCurrnet_Onekey)
            {
                lblTDMport.Visible = true;
                lblTDMport.Text = Global.funcTestCfg.TDMPort;
            }
            else
            {
                lblTDMport.Visible = false;
            }
            // All three SSH buttons share one state, taken from CPECloseSSH being exactly "YES".
            btnOpenSSH.Enabled = btnCheckSSH.Enabled = btnCloseSSH.Enabled = "YES".Equals(Global.appConfig.CPECloseSSH.Trim());
        }

        #region Language setting

        /// <summary>
        /// Loads the language texts and applies them to the buttons. In WinForms, &amp; marks the
        /// next character as the Alt shortcut, so OledPass gets Alt+1, OledFail Alt+2, ledPass
        /// Alt+3, ledFail Alt+4 and ExistKeyTest Alt+5, and the one-key button shows (Enter) with
        /// Alt+E.
        /// </summary>
        private void SetLanguage()
        {
            Global.language.LoadFuncTest();
            FuncTestLan funcLan = Global.language.funcLan;
            btnReadCPVer.Text = funcLan.ReadCPVer;
            btnReadAPVer.Text = funcLan.ReadAPVer;
            btnReadIMEI.Text = funcLan.ReadIMEI;
            btnReadSN.Text = funcLan.ReadSN;
            btnReadPCBASN.Text = funcLan.ReadPCBASN;
            btnReadWIFIMAC.Text = funcLan.ReadWIFIMAC;
            btnReadSSID.Text = funcLan.ReadSSID;
            btnReadWIFIKEY.Text = funcLan.ReadWIFIKEY;
            btnReadWIFIStrenth.Text = funcLan.ReadWIFIRSSI;
            btnReadWIFI.Text = funcLan.ReadWIFI;
            btnRead5GWIFI.Text = funcLan.Read5GWIFI;
            btnReadBAND.Text = funcLan.ReadBand;
            btnReadBANKS.Text = funcLan.ReadBanks;
            btnReadSIM.Text = funcLan.ReadSIM;
            btnReadSD.Text = funcLan.ReadSD;
            btnCharge.Text = funcLan.ReadCharger;
            btnOledOn.Text = funcLan.OledOn;
            btnOledOff.Text = funcLan.OledOff;
            btnOledPass.Text = funcLan.OledPass + "(&" + 1 + ")";
            btnOledFail.Text = funcLan.OledFail + "(&" + 2 + ")";
            btnLedOn.Text = funcLan.ledOn;
            btnLedOff.Text = funcLan.ledOff;
            btnLedPass.Text = funcLan.ledPass + "(&" + 3 + ")";
            btnLedFail.Text = funcLan.ledFail + "(&" + 4 + ")";
            btnkeytest.Text = funcLan.KeyTest;
            btnexitkeytest.Text = funcLan.ExistKeyTest + "(&" + 5 + ")";
            btnRFCheck.Text = funcLan.RFCheck;
            btnReadRSSI.Text = funcLan.ReadRSSI;
            btnRSSICheck.Text = funcLan.RFRSSICheck;
            btnRead5GWIFIKEY.Text = funcLan.Read5GWIFIKEY;
            btnRead5GWIFIStrength.Text = funcLan.Read5GWIFIRSSI;
            btnReadICCID.Text = funcLan.ReadICCID;
            btnretest.Text = funcLan.ReTest;
            btnLockPn.Text = funcLan.LockPn;
            btnUnLockPn.Text = funcLan.UnLockPn;
            btnReadLockPn.Text = funcLan.ReadLockPn;
            btnOpenWIFICAL.Text = funcLan.OpenWIFICAL;
            btn_checkpower.Text = funcLan.BatteryCheck;
            btnOpenATE.Text = funcLan.OpenATE;
            btnCloseATE.Text = funcLan.CloseATE;
            btnCheckATE.Text = funcLan.CheckATE;
            btnRestart.Text = funcLan.Restart;
            btnReset.Text = funcLan.Reset;
            btnProduction.Text = funcLan.Production;
            btnNonProduction.Text = funcLan.NonProduction;
            btnR_Mode.Text = funcLan.ReadMode;
            btnCalBanks.Text = funcLan.CalBanks;
            btnNonCalBanks.Text = funcLan.NonCalBanks;
            btnR_CalBanks.Text = funcLan.ReadCalBanks;
            lblOnekeyResult.Text = funcLan.lblOnekeyTestResult;
            btnOnekey.Text = funcLan.btnOnekeyTest + "(&Enter)";
            lblserialPort.Text = funcLan.lblserialPort;
            // Positions are recomputed after the text changes, because label width follows the
            // translated text. The serial label ends at pictureBox_com's left edge, and the
            // network LED sits 5 px below it with the SSH label to its left.
            lblserialPort.Location = new System.Drawing.Point(pictureBox_com.Left - lblserialPort.Width, lblserialPort.Top);
            picture_netstate.Location = new Point(pictureBox_com.Left, pictureBox_com.Bottom + 5);
            lblSsh.Text = funcLan.lblSSH;
            lblSsh.Location = new Point(picture_netstate.Left - lblSsh.Width, picture_netstate.Top);
        }

        /// <summary>
        /// Green when joint-test mode is on, red otherwise, read once at load.
        /// </summary>
        private void ShowJointMode()
        {
            if (Global.jointConfig.JointTestMode)
            {
                pictureBox_joint.Image = Resource.greenLed;
            }
            else
            {
                pictureBox_joint.Image = Resource.redLed;
            }
        }


        private void BtnReadCPVer_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadCPVer, ReadCPVer);
        }

        /// <summary>
        /// Runs on the UI thread through FuncCall, so it sets the text boxes directly. They are
        /// blanked before the call so old values do not stay on screen. The results are stored in
        /// data under CPVER and CPVERTIME even when the read fails, and msg is logged as pass or
        /// fail.
        /// </summary>
        private bool ReadCPVer(ref string msg)
        {
            m_CPVer = "";
            m_CPVerTime = "";
            txtCPVer.Text = m_CPVer;
            txtCPVerTime.Text = m_CPVerTime;
            bool result = service.ReadCPVer(ref m_CPVer, ref m_CPVerTime, ref msg);
            txtCPVer.Text = m_CPVer;
            txtCPVerTime.Text = m_CPVerTime;
            data["CPVER"] = m_CPVer;
            data["CPVERTIME"] = m_CPVerTime;
            if (result)
            {
                AddToList(msg, MsgType.Pass);
            }
            else
            {
                AddToList(msg, MsgType.Faile);
            }
            return result;
        }

        /// <summary>
        /// Same FuncCall wrapper as the CP version button, with the same control check and result
        /// picture.
        /// </summary>
        private void BtnReadIMEI_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadIMEI, ReadIMEI);
        }
        #endregion


        #endregion
    }
}
