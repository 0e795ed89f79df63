/*
 * Fills and refreshes the main form's test-item controls and tracks a serial test device as it is
 * plugged in and pulled out. ShowSingle enables the single-step buttons from global flags, and
 * ShowOnekey rebuilds the one-key list, one AddOnekeyItem call per flag. WMI USB events pass
 * through USBEventHandler and InvokeShowStatus to SetComStatusByPVid. That method either connects
 * (waits, verifies control, then starts AutoScan) or disconnects and clears the UI; ids that are
 * not in the list refresh the scanner port list. BIsInserted is the shared state that decides
 * which of the two branches a device event takes. AddToList, ShowResult, ShowStatus and
 * AddOnekeyItem route their control updates through Invoke, so worker threads can call them.
 */
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Splash.IO.PORTS;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace FuncTestTools
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Takes every value from the global config objects, so those must be loaded before it
        /// runs. It picks the scan label text, shows the gateways and thresholds, and sets each
        /// single-step button's Enabled from its own Global.singleRead flag.
        /// </summary>
        private void ShowSingle()
        {
            // With the literal as the receiver, a null Check_Scan_Type falls to the else branch
            // instead of throwing. The match is exact and case-sensitive, so "sn" also shows the
            // SMT label.
            if ("SN".Equals(Global.funcTestCfg.Check_Scan_Type))
            {
                lblScan.Text = "Scan SN:";
            }
            else if ("IMEI".Equals(Global.funcTestCfg.Check_Scan_Type))
            {
                lblScan.Text = "Scan IMEI:";
            }
            else
            {
                lblScan.Text = " SMT:";
            }

            // Puts the label to the left of txtScan, leaving a 6-pixel gap, and 6 pixels below the
            // box's top. For example, txtScan.Left 200 and label width 70 give x = 200 - 70 - 6 =
            // 124.
            lblScan.Location = new System.Drawing.Point(txtScan.Left - lblScan.Width - 6, txtScan.Top + 6);

            // ShowStatus goes through Invoke, so these status-strip labels are written on the UI
            // thread.
            ShowStatus("AP:" + Global.sshConfig.Gateway + "    ", lblAPGateway);
            ShowStatus("CP:" + Global.sshConfig.ModuleGateway + "    ", lblModuleGateway);

            txtWIFIholdvalue.Text = Global.compareItem.CheckWIFI_Hold;
            txt5GWIFIholdvalue.Text = Global.compareItem.Check5GWIFI_Hold;

            // A false flag leaves the button greyed out; nothing else here hides or moves it.
            btnReadAPVer.Enabled = Global.singleRead.apver;
            btnReadCPVer.Enabled = Global.singleRead.cpver;
            btnReadIMEI.Enabled = Global.singleRead.imei;
            btnReadSN.Enabled = Global.singleRead.sn;
            btnReadPCBASN.Enabled = Global.singleRead.pcbasn;
            btnReadWIFIMAC.Enabled = Global.singleRead.wifimac;
            btnRead5GWIFIMAC.Enabled = Global.singleRead.g5wifimac;
            btnOnekey.Enabled = Global.singleRead.onekey_Single;
            btnRead5GWIFIKEY.Enabled = Global.singleRead.R_5GWIFIKEY_Single;
            btnRead5GSSID.Enabled = Global.singleRead.R_5GSSID_Single;
            btnRead5GWIFIStrength.Enabled = Global.singleRead.R_5GWIFI_Strength_Single;
            btnReadSSID.Enabled = Global.singleRead.R_SSID_Single;
            btnReadWIFIKEY.Enabled = Global.singleRead.R_WIFIKEY_Single;

            btnReadBAND.Enabled = Global.singleRead.R_Band_Single;
            btnReadBANKS.Enabled = Global.singleRead.R_Banks_Single;
            btnReadSIM.Enabled = Global.singleRead.R_SIM_Single;
            btnReadSD.Enabled = Global.singleRead.R_SD_Single;


            btnReadWIFI.Enabled = Global.singleRead.R_WIFI_Single;
            btnRead5GWIFI.Enabled = Global.singleRead.R_5GWIFI_Single;
            btnReadWIFIStrenth.Enabled = Global.singleRead.R_WIFI_Strength_Single;

            btnCharge.Enabled = Global.singleRead.R_Charger_Single;
            btnReadICCID.Enabled = Global.singleRead.R_ICCID_Single;

            // The four OLED buttons share one flag, so they turn on and off together. The four LED
            // buttons and the two key-test buttons below work the same way.
            btnOledOn.Enabled = Global.singleRead.Oled_Single;
            btnOledOff.Enabled = Global.singleRead.Oled_Single;
            btnOledPass.Enabled = Global.singleRead.Oled_Single;
            btnOledFail.Enabled = Global.singleRead.Oled_Single;

            btnLedOn.Enabled = Global.singleRead.Led_Single;
            btnLedOff.Enabled = Global.singleRead.Led_Single;
            btnLedPass.Enabled = Global.singleRead.Led_Single;
            btnLedFail.Enabled = Global.singleRead.Led_Single;

            btnkeytest.Enabled = Global.singleRead.Keytest_Single;
            btnexitkeytest.Enabled = Global.singleRead.Keytest_Single;

            btnRSSICheck.Enabled = Global.singleRead.RFRSSI_Single;

            btnCalBanks.Enabled = Global.singleRead.CalBanks_Single;
            btnNonCalBanks.Enabled = Global.singleRead.NonCalBanks_Single;
            btnR_CalBanks.Enabled = Global.singleRead.R_CalBanks_Single;


            btnProduction.Enabled = Global.singleRead.Production_Single;
            btnNonProduction.Enabled = Global.singleRead.NonProduction_Single;
            btnR_Mode.Enabled = Global.singleRead.R_Mode_Single;

            btnLockPn.Enabled = Global.singleRead.LockPn_Single;
            btnUnLockPn.Enabled = Global.singleRead.UnLockPn_Single;
            btnReadLockPn.Enabled = Global.singleRead.R_LockPn_Single;

            WIFICAL.Enabled = Global.singleRead.CheckWIFICAL_Single;
            btnOpenWIFICAL.Enabled = Global.singleRead.OpenWIFICAL_Single;
            btnOpenATE.Enabled = Global.singleRead.OpenATE_Single;
            btnCloseATE.Enabled = Global.singleRead.CloseATE_Single;
            btnCheckATE.Enabled = Global.singleRead.CheckATE_Single;

            btnRestart.Enabled = Global.singleRead.Restart_Single;
            btnReset.Enabled = Global.singleRead.Reset_Single;

            btnReadRSSI.Enabled = Global.singleRead.ReadRSSI_Single;

            //一键测试
            btnSDIO3.Enabled = "YES".Equals(Global.appConfig.SDIO3);

            // On any platform other than QSPI3, the SDIO3 setting is cleared in the shared app
            // config itself, not only in the UI. The button stays disabled whatever the "YES"
            // check above gave, and later readers of Global.appConfig.SDIO3 see an empty string.
            if (Global.platformType != PlatformType.QSPI3)
            {
                Global.appConfig.SDIO3 = "";
                btnSDIO3.Enabled = false;
            }

            // These two buttons follow the one-key flags, not Global.singleRead like the buttons
            // above.
            btnUART1.Enabled = Global.oneKeyRead.UART1;
            btnUART2.Enabled = Global.oneKeyRead.UART2;

            //料号
            lblLH.Text = string.Format("料号:{0}", Global.funcTestCfg.LH);
        }

        /// <summary>
        /// Adds a row only when config is true, so the list ends up with the enabled items only, in
        /// call order. The work runs through Invoke, which blocks the caller until the row has been
        /// added on the UI thread.
        /// </summary>
        private void AddOnekeyItem(bool config, string text)
        {
            Invoke(new EventHandler((e, i) =>
            {
                if (config)
                {
                    ListViewItem newItem = new ListViewItem
                    {
                        ImageIndex = 0,
                        Text = text
                    };
                    lvwOneKey.Items.Add(newItem);
                }
            }));
        }

        /// <summary>
        /// Empties lvwOneKey and refills it in a fixed order; the order of the calls below is the
        /// order on screen. The list is cleared before BeginUpdate, and rows added between
        /// BeginUpdate and EndUpdate are drawn once, when EndUpdate runs.
        /// </summary>
        private void ShowOnekey()
        {
            lvwOneKey.View = View.SmallIcon;
            lvwOneKey.Items.Clear();
            lvwOneKey.BeginUpdate();

            AddOnekeyItem(Global.oneKeyRead.pcbasn, Global.language.funcLan.ReadPCBASN);
            AddOnekeyItem(Global.oneKeyRead.sn, Global.language.funcLan.ReadSN);
            AddOnekeyItem(Global.oneKeyRead.imei, Global.language.funcLan.ReadIMEI);
            AddOnekeyItem(Global.oneKeyRead.wifimac, Global.language.funcLan.ReadWIFIMAC);
            AddOnekeyItem(Global.oneKeyRead.g5wifimac, Global.language.funcLan.Read5GWIFIMAC);
            AddOnekeyItem(Global.oneKeyRead.CpVer, Global.language.funcLan.ReadCPVer);
            AddOnekeyItem(Global.oneKeyRead.ApVer, Global.language.funcLan.ReadAPVer);
            AddOnekeyItem(Global.oneKeyRead.R_5GWIFIKEY_Onekey, Global.language.funcLan.Read5GWIFIKEY);
            AddOnekeyItem(Global.oneKeyRead.R_5GSSID_Onekey, Global.language.funcLan.Read5GSSID);
            AddOnekeyItem(Global.oneKeyRead.R_5GWIFI_Strength_Onekey, Global.language.funcLan.Read5GWIFIRSSI);
            AddOnekeyItem(Global.oneKeyRead.R_SSID_Onekey, Global.language.funcLan.ReadSSID);
            AddOnekeyItem(Global.oneKeyRead.R_WIFIKEY_Onekey, Global.language.funcLan.ReadWIFIKEY);
            AddOnekeyItem(Global.oneKeyRead.R_Band_Onekey, Global.language.funcLan.ReadBand);
            // This text is a literal, not a Global.language string, so it does not change with the
            // language setting. The same holds for the other literal labels further down.
            AddOnekeyItem(Global.oneKeyRead.R_BandLte_Onekey, "Read BandLte");

            AddOnekeyItem(Global.oneKeyRead.R_Banks_Onekey, Global.language.funcLan.ReadBanks);
            AddOnekeyItem(Global.oneKeyRead.R_SIM_Onekey, Global.language.funcLan.ReadSIM);
            AddOnekeyItem(Global.oneKeyRead.R_SD_Onekey, Global.language.funcLan.ReadSD);
            AddOnekeyItem(Global.oneKeyRead.R_WIFI_Onekey, Global.language.funcLan.ReadWIFI);
            AddOnekeyItem(Global.oneKeyRead.R_5GWIFI_Onekey, Global.language.funcLan.Read5GWIFI);
            AddOnekeyItem(Global.oneKeyRead.R_WIFI_Strength_Onekey, Global.language.funcLan.ReadWIFIRSSI);
            AddOnekeyItem(Global.oneKeyRead.R_Charger_Onekey, Global.language.funcLan.ReadCharger);
            AddOnekeyItem(Global.oneKeyRead.OledTest_Onekey, Global.language.funcLan.ReadOLed);
            AddOnekeyItem(Global.oneKeyRead.LedTest_Onekey, Global.language.funcLan.ReadLed);
            AddOnekeyItem(Global.oneKeyRead.Keytest_Onekey, Global.language.funcLan.ReadkeyTest);
            AddOnekeyItem(Global.oneKeyRead.RFCheck_Onekey, Global.language.funcLan.RFCheck);
            AddOnekeyItem(Global.oneKeyRead.RFRSSI_Onekey, Global.language.funcLan.RFRSSICheck);
            AddOnekeyItem(Global.oneKeyRead.CalBanks_Onekey, Global.language.funcLan.CalBanks);
            AddOnekeyItem(Global.oneKeyRead.NonCalBanks_Onekey, Global.language.funcLan.NonCalBanks);
            AddOnekeyItem(Global.oneKeyRead.R_CalBanks_Onekey, Global.language.funcLan.ReadCalBanks);
            AddOnekeyItem(Global.oneKeyRead.Sinagle_Onekey, Global.language.funcLan.Signalling);
            AddOnekeyItem(Global.oneKeyRead.NonSinagle_Onekey, Global.language.funcLan.NonSignalling);
            AddOnekeyItem(Global.oneKeyRead.R_Sinagle_Onekey, Global.language.funcLan.ReadSignalling);
            AddOnekeyItem(Global.oneKeyRead.Production_Onekey, Global.language.funcLan.Production);
            AddOnekeyItem(Global.oneKeyRead.NonProduction_Onekey, Global.language.funcLan.NonProduction);
            AddOnekeyItem(Global.oneKeyRead.R_Mode_Onekey, Global.language.funcLan.ReadMode);
            AddOnekeyItem(Global.oneKeyRead.LockPn_Onekey, Global.language.funcLan.LockPn);
            AddOnekeyItem(Global.oneKeyRead.UnLockPn_Onekey, Global.language.funcLan.UnLockPn);
            AddOnekeyItem(Global.oneKeyRead.R_LockPn_Onekey, Global.language.funcLan.ReadLockPn);
            AddOnekeyItem(Global.oneKeyRead.OpenATE_Onekey, Global.language.funcLan.OpenATE);
            AddOnekeyItem(Global.oneKeyRead.CloseATE_Onekey, Global.language.funcLan.CloseATE);
            AddOnekeyItem(Global.oneKeyRead.CheckATE_Onekey, Global.language.funcLan.CheckATE);
            AddOnekeyItem(Global.oneKeyRead.ReadRSSI_Onekey, Global.language.funcLan.ReadRSSI);

            AddOnekeyItem(Global.oneKeyRead.R_ICCID_Onekey, Global.language.funcLan.ReadICCID);
            AddOnekeyItem(Global.oneKeyRead.ChargingCurrnet_Onekey, Global.language.funcLan.ChargingCurrnt);

            // Slic is offered only on QSPI3, and there only when checkSlic is exactly "YES". With
            // no braces, the if covers just this one call; the USB item below is added on every
            // platform.
            if (Global.platformType == PlatformType.QSPI3)
                AddOnekeyItem("YES".Equals(Global.appConfig.checkSlic), "Check slic");
            AddOnekeyItem(Global.oneKeyRead.USB, "Check USB");
            AddOnekeyItem(Global.oneKeyRead.CloseSSH_Onekey, "Close SSH");
            AddOnekeyItem(Global.oneKeyRead.UART1, "Test UART1");
            AddOnekeyItem(Global.oneKeyRead.UART2, "Test UART2");
            AddOnekeyItem(Global.oneKeyRead.ReadCPVerOwn, "读CP内部版本");

            AddOnekeyItem(Global.oneKeyRead.check_ip_Onekey, "检查IP");
            AddOnekeyItem(Global.oneKeyRead.check_ESIM_Onekey, "ESIM检测");

            AddOnekeyItem(Global.oneKeyRead.check_ESIM2_Onekey, "ESIM2检测");
            AddOnekeyItem(Global.oneKeyRead.check_ESIM3_Onekey, "ESIM3检测");
            AddOnekeyItem(Global.oneKeyRead.check_ESIM_JointTest, "ESIM联网检测");
            AddOnekeyItem(Global.oneKeyRead.check_ESIM2_JointTest, "ESIM2联网检测");
            AddOnekeyItem(Global.oneKeyRead.check_ESIM3_JointTest, "ESIM3联网检测");

            // CheckWIFICAL is a string, so the item appears only for the exact text "YES", unlike
            // the boolean flags around it.
            AddOnekeyItem(Global.oneKeyRead.CheckWIFICAL == "YES", "WIFI校准检测");

            AddOnekeyItem(Global.oneKeyRead.CheckTypeA_Onekey, "USB在位检测");
            AddOnekeyItem(Global.oneKeyRead.CheckNAL_Onekey, "入网标检测");
            AddOnekeyItem(Global.oneKeyRead.CheckDeviceModel_Onekey, "设备型号检测");
            AddOnekeyItem(Global.oneKeyRead.CheckCustomerCode_Onekey, "客户代码检测");
            AddOnekeyItem(Global.oneKeyRead.CheckShortCode_Onekey, "短号/设备号检测");

            AddOnekeyItem(Global.oneKeyRead.ChipID, "随机码");
            AddOnekeyItem(Global.oneKeyRead.VCardID, "虚拟ICCID");
            AddOnekeyItem(Global.oneKeyRead.ReadADC, "check ADC");
            // The MMI item exists only on the P500 platform.
            if (Global.platformType == PlatformType.P500)
            {
                AddOnekeyItem(Global.oneKeyRead.ReadMMI, "POC读取MMI结果");
            }

            AddOnekeyItem(Global.oneKeyRead.W_WIFIPower_Onekey, "WIFI传导功率改善");
            AddOnekeyItem(Global.oneKeyRead.checkBattery_Onekey, "电池检测");
            AddOnekeyItem(Global.oneKeyRead.Network1803_Onekey, "1803网口检测");
            AddOnekeyItem(Global.oneKeyRead.CheckBrLanIP_Onekey, "br-lan ip检测");
            AddOnekeyItem(Global.oneKeyRead.Restart_Onekey, Global.language.funcLan.Restart);
            // Both branches depend on the same Reset_Onekey flag. PowerBank set to exactly "YES"
            // only swaps the label for the power-bank shutdown text.
            if (Global.appConfig.PowerBank.Equals("YES"))
            {
                AddOnekeyItem(Global.oneKeyRead.Reset_Onekey, "充电宝关机");
            }
            else
            {
                AddOnekeyItem(Global.oneKeyRead.Reset_Onekey, Global.language.funcLan.Reset);
            }

            // Pairs with the BeginUpdate above; the rebuilt list is drawn here.
            lvwOneKey.EndUpdate();
        }

        /// <summary>
        /// The folder path is a plain concatenation, so workPath must already end in a separator.
        /// For example, "D:\Tool\" becomes "D:\Tool\Log".
        /// </summary>
        private void OpenLog_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", Global.workPath + "Log"); // 末尾的 \ 在 Mono 的参数解析中是未完的转义 (Process.Start 失败)
        }

        private void OpenWorkPath_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", Global.workPath);
        }

        /// <summary>
        /// The command window opens only when a port name is set and contains "COM" in any case,
        /// since ToUpper is applied; "com3" passes. The dialog is modal and is disposed by the
        /// using declaration once it closes.
        /// </summary>
        private void FrmCmd_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Global.serialsConfig.portName) && Global.serialsConfig.portName.ToUpper().IndexOf("COM") != -1)
            {
                using FrmCmd frmCmd = new FrmCmd();
                frmCmd.ShowDialog();
            }
            else
            {
                MessageBox.Show(Global.language.msgLan.SerialDisConnect);
            }
        }

        #region ~USB

        /// <summary>
        /// True while the matched serial device counts as connected. SetComStatusByPVid sets and
        /// clears it and copies it into Global.USBInsert. USBEventHandler uses it to drop creation
        /// events while connected and deletion events while disconnected.
        /// </summary>
        public bool BIsInserted { get; set; }

        /// <summary>
        /// Any other event class is ignored. Both branches call the same method, and
        /// SetComStatusByPVid chooses connect or disconnect from BIsInserted, not from the event
        /// type. The gating here keeps creation mapped to connect and deletion to disconnect.
        /// </summary>
        private void USBEventHandler(object sender, EventArrivedEventArgs e)
        {
            if (e.NewEvent.ClassPath.ClassName == "__InstanceCreationEvent")
            {
                if (!BIsInserted)
                {
                    InvokeShowStatus(e);
                }
            }
            else if (e.NewEvent.ClassPath.ClassName == "__InstanceDeletionEvent")
            {
                if (BIsInserted)
                {
                    InvokeShowStatus(e);
                }
            }

        }

        /// <summary>
        /// The id is the text between the first and the last two-backslash separator in Dependent.
        /// For "x\\AB\\y" (each \\ being two characters), start = 1 + 2 = 3, end = 5, and
        /// Substring(3, 2) gives "AB". Dependent must contain that separator for the range to be
        /// valid. The loop stops at the first device that SetComStatusByPVid accepts.
        /// </summary>
        private void InvokeShowStatus(EventArrivedEventArgs e)
        {
            USBControllerDevice[] usbDevices = USB.WhoUSBControllerDevice(e);
            foreach (USBControllerDevice device in usbDevices)
            {
                int start = device.Dependent.IndexOf("\\\\") + 2;
                int end = device.Dependent.LastIndexOf("\\\\");
                string PVID = device.Dependent.Substring(start, end - start);
                if (SetComStatusByPVid(PVID))
                    break;
            }
        }

        /// <summary>
        /// Returns true for any id in PvidList: after a connect, after a connect that found no COM
        /// name, and after a disconnect. It returns false only for unknown ids, which make it
        /// refresh the scanner port list instead.
        /// </summary>
        private bool SetComStatusByPVid(string VID)
        {
            bool ret = false;
            if (Global.typeHolder.PvidList.Contains(VID))
            {
                if (!BIsInserted)
                {
                    // A COM name that is already set is kept; the system port is looked up by this
                    // id only when the current name has no "COM".
                    if (-1 == Global.serialsConfig.portName.IndexOf("COM"))
                    {
                        Global.serialsConfig.portName = Global.GetSystemPortName(VID);
                    }
                    // The connect steps run only if a COM name is now known; otherwise nothing
                    // changes and BIsInserted stays false.
                    if (-1 != Global.serialsConfig.portName.IndexOf("COM"))
                    {
                        // The configured wait is in seconds and is multiplied to milliseconds, so
                        // 3 becomes 3000 ms. It blocks the thread that called this method.
                        Thread.Sleep(Global.appConfig.GetCOMWaitTime()*1000);
                        // The connected state is set before control verification and AutoScan,
                        // because AutoScan's thread checks Global.USBInsert before reading the
                        // device.
                        BIsInserted = true;
                        Global.USBInsert = BIsInserted;
                        AddToList(Global.language.msgLan.SerialConnect, AllEnum.MsgType.Pass);
                        CheckATValid(Global.appConfig.ATCmdUnLock);
                        SendSwitchHandle(1);
                        // When control is not required, the pass is granted at once. Otherwise
                        // ControlVerity, after a 1 s pause, sets ControlPass only if one of its
                        // reads matches.
                        if (Global.Controlled)
                        {
                            Thread.Sleep(1000);
                            ControlVerity();
                        }
                        else
                        {
                            Global.ControlPass = true;
                        }

                        Invoke(new EventHandler((e, i) => pictureBox_com.Image = Resource.greenLed));
                        isDeviceRe = false;
                        // Automatic scanning and testing start only after control passes. A
                        // failure is logged in brown (PartNo) and the device is left connected
                        // without a test.
                        if (Global.ControlPass)
                        {
                            Invoke(new EventHandler((e, i) =>
                            {
                                LabelCOM.Text = Global.serialsConfig.portName;
                            }));

                            AutoScan();
                        }
                        else
                        {
                            AddToList("Tool control verification failed!", AllEnum.MsgType.PartNo);
                        }
                    }
                }
                else
                {
                    // Clears the per-connection state set during connect. ControlPass and
                    // ControlWrite go back to false, so the next insertion has to verify control
                    // again.
                    BIsInserted = false;
                    at_unlock = false;
                    last_imei = "";

                    Global.USBInsert = BIsInserted;
                    Global.ControlPass = Global.ControlWrite = false;
                    Invoke(new EventHandler((e, i) => pictureBox_com.Image = Resource.redLed));
                    AddToList(Global.language.msgLan.SerialDisConnect, AllEnum.MsgType.Pass);
                    ClearUI();
                }

                ret = true;
            }
            else
            {
                // An id outside PvidList is not the test device, so the scanner port list is
                // synced with the system ports.
                GetScanPort();
            }

            return ret;
        }

        /// <summary>
        /// A background thread checks Global.USBInsert, then does all its work inside Invoke on the
        /// UI thread. If GetScanIMEI succeeds, it fills txtScan and, depending on config, either
        /// clicks the one-key test or waits for Enter. IsBackground keeps the thread from holding
        /// the process open.
        /// </summary>
        private void AutoScan()
        {
            Thread thread = new Thread(new ThreadStart(() =>
            {
                if (Global.USBInsert)
                {
                    string imeiMsg = "";
                    Invoke(new EventHandler((e, i) =>
                    {
                        bool ret = GetScanIMEI(ref imeiMsg);

                        if (ret)
                        {
                            txtScan.Text = imeiMsg;
                            // && binds tighter than ||, so this reads as (PCBASN scan "YES" and
                            // platform NBTest) or ESIM scan "YES". Only then is self-start or
                            // Enter needed; in every other case the one-key test starts straight
                            // away.
                            if (Global.appConfig.chkScanGetPCBASN.Equals("YES") && Global.platformType == PlatformType.NBTest ||
                            Global.appConfig.chkScanGetESIM.Equals("YES"))
                            {
                                if (Global.appConfig.chkSelfStart.Equals("YES"))
                                {
                                    // SelfStartTime goes straight to Sleep, so it is in
                                    // milliseconds, unlike the COM wait in seconds. The sleep runs
                                    // inside the Invoke delegate, so the UI thread pauses for that
                                    // long. Text that is not a number makes Convert.ToInt32 throw.
                                    Thread.Sleep(Convert.ToInt32(Global.appConfig.SelfStartTime));
                                    btnOnekey.PerformClick();
                                }
                                else
                                {
                                    txtScan.Focus();
                                    AddToList("设备已准备，按 \"回车键\" 进行测试......", AllEnum.MsgType.Pass);
                                }
                            }
                            else
                            {
                                btnOnekey.PerformClick();
                            }
                        }
                    }));
                }
            }));

            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Makes at most three attempts with no delay between them, and returns as soon as
        /// ControlPass is true. Each attempt reads the CP version and passes if it contains
        /// CustomerID or any '_'-separated part of CustomerName. After three misses, ControlPass is
        /// left unchanged.
        /// </summary>
        private void ControlVerity()
        {
            string retMsg = "";

            for (int i = 0; i < 3; i++)
            {
                if (Global.ControlPass)
                {
                    return;
                }
                else
                {
                    // The outputs are cleared before each read, so a failed read cannot leave an
                    // earlier attempt's version to be matched.
                    m_CPVer = "";
                    m_CPVerTime = "";
                    service.ReadCPVer(ref m_CPVer, ref m_CPVerTime, ref retMsg);
                    if (m_CPVer.Contains(Global.CustomerID) || ControlVerity(m_CPVer))
                    {
                        Global.ControlPass = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Splits CustomerName on '_' and passes on any substring match. For "AB_CD", "AB" is
        /// checked, then "CD". A leading, trailing or doubled '_' yields an empty part, and
        /// Contains("") is true for any cpver.
        /// </summary>
        private bool ControlVerity(string cpver)
        {
            string[] names = Global.CustomerName.Split('_');
            foreach (string key in names)
            {
                if (cpver.Contains(key)) return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// When checkSlic is not "YES", it returns true without calling the service. Otherwise it
        /// logs the service message in green (WaringPass) on success or red (Fail) on failure and
        /// returns the service's result.
        /// </summary>
        private bool CheckSlic()
        {
            if ("YES".Equals(Global.appConfig.checkSlic))
            {
                string returnMsg = "";
                bool result = service.CheckSlic(ref returnMsg);
                if (result)
                {
                    AddToList(returnMsg, AllEnum.MsgType.WaringPass);
                }
                else
                {
                    AddToList(returnMsg, AllEnum.MsgType.Fail);
                }

                return result;

            }
            return true;
        }

        /// <summary>
        /// Starts with the red LED. If any serial port exists, it looks for a port that matches an
        /// id in PvidList and, when both the id and the port name are found, hands over to
        /// SetComStatusByPVid. With BIsInserted true, that call takes the disconnect branch. With
        /// no ports at all, the port name is left unchanged.
        /// </summary>
        private void ShowComMode()
        {
            Invoke(new EventHandler((e, i) => pictureBox_com.Image = Resource.redLed));

            string[] portlist = SerialPort.GetPortNames();
            string PVID = "";

            if (portlist.Length != 0)
            {
                Global.serialsConfig.portName = Global.GetSystemPortName(Global.typeHolder.PvidList, ref PVID);

                if (!string.IsNullOrEmpty(PVID) && !string.IsNullOrEmpty(Global.serialsConfig.portName))
                {
                    SetComStatusByPVid(PVID);
                }
                else
                {
                    Invoke(new EventHandler((e, i) => pictureBox_com.Image = Resource.redLed));
                }
            }
        }

        /// <summary>
        /// Syncs cbx_scanCom with the system ports. For system {COM1, COM4} and a list holding
        /// {COM1, COM3}: COM4 is added, COM3 is removed, and COM1 stays.
        /// </summary>
        private void GetScanPort()
        {
            //识别扫描枪端口
            string[] ports = SerialPort.GetPortNames();
            Invoke(new EventHandler((e, i) =>
            {
                // The current items are copied to an array first because Union is lazy.
                // Enumerating Items directly while the loop adds to and removes from it would walk
                // the collection that is being changed.
                string[] scanComArray = new string[cbx_scanCom.Items.Count];
                for (int i2 = 0; i2 < cbx_scanCom.Items.Count; i2++)
                {
                    scanComArray[i2] = cbx_scanCom.GetItemText(cbx_scanCom.Items[i2]);
                }

                IEnumerable<string> allPorts = ports.Union(scanComArray);
                foreach (string port in allPorts)
                {
                    if (!cbx_scanCom.Items.Contains(port))
                    {
                        cbx_scanCom.Items.Add(port);
                    }
                    else
                    {
                        if (!ports.Contains(port))
                        {
                            cbx_scanCom.Items.Remove(port);
                        }
                    }
                }

                // The earlier scanner selection comes back only if that port is still listed.
                if (scanCom != "" && cbx_scanCom.Items.Contains(scanCom))
                {
                    cbx_scanCom.SelectedItem = scanCom;
                }
            }));
        }

        //显示拨测信息
        public void AddToList(string text, AllEnum.MsgType type)
        {
            // Each row shows the time as "HH:mm:ss fff" (for example "14:05:09 123") with the
            // message as a subitem. The colour follows the type: Fail red, WaringPass green,
            // PartNo brown, Button blue, anything else black. Through Invoke the caller waits
            // until the row is added; the list then scrolls to it, and DoEvents repaints at once.
            Invoke(new EventHandler((e, i) =>
            {
                ListViewItem msgItem = new ListViewItem { Text = DateTime.Now.ToString("HH:mm:ss fff") };
                msgItem.SubItems.Add(text);
                if (type == AllEnum.MsgType.Fail)
                {
                    msgItem.ForeColor = System.Drawing.Color.Red;
                }
                else if (type == AllEnum.MsgType.WaringPass)
                {
                    msgItem.ForeColor = System.Drawing.Color.Green;
                }
                else if (type == AllEnum.MsgType.PartNo)
                {
                    msgItem.ForeColor = System.Drawing.Color.Brown;
                }
                else if (type == AllEnum.MsgType.Button)
                {
                    msgItem.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    msgItem.ForeColor = System.Drawing.Color.Black;
                }
                lvwMsg.Items.Add(msgItem);
                lvwMsg.Items[lvwMsg.Items.Count - 1].EnsureVisible();
                System.Windows.Forms.Application.DoEvents();
            }));
        }

        public void ShowResult(string text)
        {
            // Replaces the result box text on the UI thread, so worker threads can call this.
            Invoke(new EventHandler((e, i) =>
            {
                txtResult.Text = text;
            }));
        }

        //显示AP CP GATE
        public void ShowStatus(string text, ToolStripStatusLabel label)
        {
            // Can write any status-strip label from any thread. DoEvents makes the new text show
            // at once, even while the UI thread is busy.
            Invoke(new EventHandler((e, i) =>
            {
                label.Text = text;
                System.Windows.Forms.Application.DoEvents();
            }));
        }
    }
}
