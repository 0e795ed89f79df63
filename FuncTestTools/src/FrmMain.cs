/*
 * Main window of a functional test tool, declared as a partial class that holds the constructor,
 * status-bar update, menu setup and several menu handlers, plus native-method imports and the
 * per-test state fields. Status text reaches the bar through SetStatus, which marshals onto the UI
 * thread through the setStatus delegate into InvokSetStatus. Load_Menu builds the File menu from
 * the current Language, then picks a tool type by clicking one of three menu items in code. Both
 * configuration handlers first demand a password through FrmPwd and keep what was typed in Passwd.
 * Accepting FrmConfig triggers Config_OKClick, which reloads configuration and closes three helper
 * connections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using FuncTestTools.FrmLib;
using Newtonsoft.Json.Linq;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Config;
using Notion.ProductionTools.Languages;
using Splash.IO.PORTS;
using Timer = System.Timers.Timer;

namespace FuncTestTools
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// The version string is stored before InitializeComponent runs. toolVersion is readonly,
        /// so the constructor is the only place it can be set.
        /// </summary>
        public FrmMain(string version)
        {
            toolVersion = version;
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the UI thread. fail maps to red and pass to green; every other MsgType, success
        /// included, shows black.
        /// </summary>
        private void InvokSetStatus(string text, AllEnum.MsgType type)
        {
            StatusLabelMsg.Text = text;
            if (type == AllEnum.MsgType.fail)
                StatusLabelMsg.ForeColor = Color.Red;
            else if (type == AllEnum.MsgType.pass)
                StatusLabelMsg.ForeColor = Color.Green;
            else
                StatusLabelMsg.ForeColor = Color.Black;
            // Processes pending window messages so the new text is painted even while the calling
            // code keeps the UI thread busy.
            Application.DoEvents();
        }

        /// <summary>
        /// Invoke is synchronous, so a worker-thread caller waits until the status bar has been
        /// updated. Invoke needs the form's window handle to exist.
        /// </summary>
        public void SetStatus(string text, AllEnum.MsgType type)
        {
            Invoke(setStatus, new object[] { text, type });
        }

    

        /// <summary>
        /// Each LoadMenu call inserts new items at fixed positions 0 to 6 of the File drop-down,
        /// ahead of any items the designer already placed there. The top-level captions are set by
        /// index, so entry 0 must be File and entry 2 must be About.
        /// </summary>
        private void Load_Menu(Language language)
        {
            language.LoadMenu();
            MeunLan meunLan = language.menuLan;
            menuStrips.Items[0].Text = meunLan.menuFile;
            menuStrips.Items[2].Text = meunLan.menuAbout;
            var menuConfigFile = new ToolStripMenuItem(meunLan.ConfigFile);
            MenuItemFile.DropDownItems.Insert(0, menuConfigFile);
            menuConfigFile.Click += OpenConfig_Click;
            var menuAsyncConfig = new ToolStripMenuItem(meunLan.AsyncConfig);
            MenuItemFile.DropDownItems.Insert(1, menuAsyncConfig);
            menuAsyncConfig.Click += AsyncConfig_Click;
            var menuOpenLog = new ToolStripMenuItem(meunLan.OpenLog);
            MenuItemFile.DropDownItems.Insert(2, menuOpenLog);
            menuOpenLog.Click += OpenLog_Click;
            var menuOpenWorkPath = new ToolStripMenuItem(meunLan.OpenWorkPath);
            MenuItemFile.DropDownItems.Insert(3, menuOpenWorkPath);
            menuOpenWorkPath.Click += OpenWorkPath_Click;
            var menuATCmd = new ToolStripMenuItem(meunLan.ATCmd);
            MenuItemFile.DropDownItems.Insert(4, menuATCmd);
            menuATCmd.Click += FrmCmd_Click;
            var menuClearCount = new ToolStripMenuItem("Clear Count");
            MenuItemFile.DropDownItems.Insert(5, menuClearCount);
            menuClearCount.Click += MenuCLear_Click;
            // Both keys are read with an empty default. The comparisons below are exact and
            // case-sensitive, so only the text "YES" counts as enabled.
            var cameraTestLed = SystemConfig.GetConfigData("CameraTestLED", string.Empty, true);
            var cameraLedOnOnly = SystemConfig.GetConfigData("CameraCheckLEDOnOnly", string.Empty, true);
            // The sample-image entry appears only when CameraTestLED is YES and
            // CameraCheckLEDOnOnly is not YES. For example, YES with an empty value adds it, and
            // YES with YES does not.
            if (cameraTestLed == "YES" && cameraLedOnOnly != "YES")
            {
                var menuSampleImage = new ToolStripMenuItem("样本图像处理");
                MenuItemFile.DropDownItems.Insert(6, menuSampleImage);
                menuSampleImage.Click += SampleImageProcess_Click;
            }
            // PerformClick raises the same Click handler a user click would, so the start-up tool
            // type is applied through that handler. toolType starts at 0, which selects SMT; a
            // value outside 0 to 2 clicks nothing.
            if (toolType == 0)
                SMTMenuItem.PerformClick();
            else if (toolType == 1)
                AssemMenuItem.PerformClick();
            else if (toolType == 2)
                CheckMenuItem.PerformClick();
        }

        /// <summary>
        /// Zeroes both pass and fail counters in Global.appConfig and then persists them through
        /// SaveCount. Clearing without saving would let the old counts return on the next load.
        /// </summary>
        private void MenuCLear_Click(object sender, EventArgs e)
        {
            Global.appConfig.CountSuccess = 0;
            Global.appConfig.CountFail = 0;
            SaveCount();
        }

        /// <summary>
        /// LedOnCamera fills filepath through the ref argument. A false result is only logged, so
        /// the later file-existence check is what decides whether processing goes on.
        /// </summary>
        private void SampleImageProcess_Click(object sender, EventArgs e)
        {
            string filepath = "";
            var ledOnResult = LedOnCamera(ref filepath);
            if (!ledOnResult)
            {
                AddToList(Global.language.msgLan.LedOffFail, AllEnum.MsgType.fail);
            }

            // Blocks the UI thread for one second before the file check, which gives the captured
            // image time to appear on disk.
            Thread.Sleep(1000);
            if(!File.Exists(filepath))
            {
                AddToList("LED 采样失败!", AllEnum.MsgType.fail);
                return;
            }
            AddToList("LED 采样成功.", AllEnum.MsgType.success);
            // ManualSample equal to YES selects the manual native dialog; any other value,
            // including a missing key, selects the automatic one.
            if(SystemConfig.GetConfigData("ManualSample", string.Empty, true)!="YES")
            Test_SampleImageProcessdialog(filepath);
            else
            {
                Test_SampleImageProcessdialogManual(filepath);     
            }
        }

        /// <summary>
        /// The current Passwd is passed into the dialog, and after OK the entered value replaces
        /// it, so later dialogs in this session receive it.
        /// </summary>
        private void OpenConfig_Click(object sender, EventArgs e)
        {
            using var frmPwd = new FrmPwd(Passwd);
            var dr = frmPwd.ShowDialog();
            if (dr != DialogResult.OK) return;
            Passwd = frmPwd.Passwd;
            // With supportProgram "X", the path becomes BaseDirectory plus
            // config\X\SystemConfig.xml. Plain concatenation works because BaseDirectory normally
            // ends with a backslash.
            var fileName = string.Format("config\\{0}\\{1}", Global.supportProgram, "SystemConfig.xml");
            var filePath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, fileName);
            var openConfig = new ProcessStartInfo { FileName = "notepad.exe", Arguments = filePath };
            var currentPath = Directory.GetCurrentDirectory();
            openConfig.WorkingDirectory = currentPath;
            try
            {
                Process.Start(openConfig);
            }
            catch (Win32Exception ex)
            {
                AddToList(ex.Message, AllEnum.MsgType.fail);
            }
        }

        /// <summary>
        /// Same password gate as OpenConfig_Click, but here the settings are edited in FrmConfig
        /// rather than in a text editor.
        /// </summary>
        private void AsyncConfig_Click(object sender, EventArgs e)
        {
            using var frmPwd = new FrmPwd(Passwd);
            var dr = frmPwd.ShowDialog();
            if (dr != DialogResult.OK) return;
            Passwd = frmPwd.Passwd;
            using var frmConfig = new FrmConfig();
            // Removing the handler before adding it keeps a single subscription, so Config_OKClick
            // runs once per OK.
            frmConfig.OKClick -= Config_OKClick;
            frmConfig.OKClick += Config_OKClick;
            frmConfig.ShowDialog();
        }

        /// <summary>
        /// Applies edited settings in order: reload configuration, rebuild visible controls for the
        /// platform, then close the SSH, SSH model and HTTP helper singletons so no connection from
        /// before the reload stays open. If any step throws, the rest are skipped and the message
        /// is listed.
        /// </summary>
        public void Config_OKClick(object sender, EventArgs e)
        {
            try
            {
                GetConfig();
                ShowCtrl(Global.platformType);
                SSHHelperEx.GetInstance().Close();
                SSHModelHelper.GetInstance().Close();
                CPEHttpHelper.GetInstance().Close();
            }
            catch (Exception ex)
            {
                AddToList(ex.Message, AllEnum.MsgType.fail);
            }
        }

        /// <summary>
        /// Returns whether Windows reports any internet connection; the connection flags come back
        /// in connectionDescription and reservedValue must be 0.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);

        /// <summary>
        /// The class name is an IntPtr so IntPtr.Zero can be passed, which makes the lookup match
        /// on window title alone.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(IntPtr classname, string title);

        [DllImport("user32.dll", EntryPoint = "MoveWindow")]
        private static extern void MoveWindow(IntPtr hwnd, int x, int y, int nwidth, int nHeight, bool rePaint);

        /// <summary>
        /// The native RECT arrives as left, top, right, bottom, so in the returned Rectangle the
        /// Width and Height fields hold the right and bottom coordinates, not sizes.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern bool GetWindowRect(IntPtr hwnd, out Rectangle rect);

        /// <summary>
        /// The ImageProcess.dll entry points use cdecl and receive paths as ANSI strings.
        /// Characters outside the system code page cannot pass through them unchanged.
        /// </summary>
        [DllImport("ImageProcess.dll", EntryPoint = "test_SampleImageProcessdialog", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Test_SampleImageProcessdialog([MarshalAs(UnmanagedType.LPStr)] string csFileledon);

        [DllImport("ImageProcess.dll", EntryPoint = "test_SampleImageProcessdialogManual", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Test_SampleImageProcessdialogManual([MarshalAs(UnmanagedType.LPStr)] string csFileledon);

        /// <summary>
        /// Receives an image path, an integer threshold and a debug flag, and returns the native
        /// pass result.
        /// </summary>
        [DllImport("ImageProcess.dll", EntryPoint = "testSampleImageProjectInfo", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool TestSampleImageProjectInfo([MarshalAs(UnmanagedType.LPStr)] string csFileledon, int thresh, bool bdebug);
        /// <summary>
        /// Receives the LED-on image path, the LED type text, a double threshold, a debug flag and
        /// a vertical-layout flag.
        /// </summary>
        [DllImport("ImageProcess.dll", EntryPoint = "testAllLedOnEx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool TestAllLedOnEx([MarshalAs(UnmanagedType.LPStr)] string strLedonPath,[MarshalAs(UnmanagedType.LPStr)] string strTestLedType, double dThresh, bool bDebug, bool bVertical);

        /// <summary>
        /// Field initializers run before the constructor body, so this service is bound to the
        /// Global.platformType value at the time the form is created. Config_OKClick does not
        /// replace it.
        /// </summary>
        private Notion.ProductionTools.Service.PlatService service = new Notion.ProductionTools.Service.PlatService(Global.platformType);
        private readonly USB m_ezUSB = new USB();

        private string scanCom = "";
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so handlers must not touch
        /// controls directly and must go through Invoke, as SetStatus does.
        /// </summary>
        private readonly Timer aTimer = new Timer();
        private readonly Timer bTimer = new Timer();
        private readonly Timer cTimer = new Timer();
        private readonly Timer dTimer = new Timer();

        /// <summary>
        /// Delegate invoked by SetStatus; it has to point to a method with the text and MsgType
        /// signature, such as InvokSetStatus, before SetStatus is called.
        /// </summary>
        private FrmMain.SetStatusMethod setStatus;

        private int m_ilosenetcount = 0;
        private string m_ScanValue;
        private bool m_bconnected = false;
        private bool swltch1 = true;

        private string m_APVer;
        private string m_APVerTime;
        private string m_CPVer;
        private string m_CPVerTime;

        private string m_APVerOwn;
        private string m_APVerTimeOwn;
        private string m_CPVerOwn;
        private string m_CPVerTimeOwn;

        private string m_imei;
        private string m_sn;
        private string m_pcbasn;
        private string m_mac;
        private string m_wifimac;
        private string m_ssid;
        private string m_wifikey;
        private int m_iStrength;
        private string m_wifi;
        private string m_wifi5g;
        private string m_band;
        private string m_bandLte;
        private string m_banks;
        private string m_sim;
        private string m_sd;
        private string m_charger;

        private string m_gsm;
        private string m_td;
        private string m_lte;
        private string m_wcdma;
        private string m_nr;
        private string m_iccid;

        private string m_mifikey;

        private string m_oled;
        private string m_led;

        private string m_onekeyteststate;

        private string m_rssi2g;
        private string m_rssi3g;
        private string m_rssi4g;
        private string m_rssiresult;

        private string m_lockpn;
        private string m_islockpn;
        private string m_unlockpn;

        private string m_calbanks;
        private string m_signalingmode;
        private string m_setsignalingmode;
        private string m_closeatestate;
        private string m_checkatestate;
        private string m_caliresult;

        private string m_wifimac5g;
        private string m_ssid5g;
        private string m_wifistrength5g;
        private string m_wifikey5g;
        private string m_Current;
        private string m_esim;
        private string m_esim2;
        private string m_esim3;

        private string m_chipID;
        private string m_virCardID;
        private string m_adc;
        private string m_mmi;
        private string m_WIFIPower;
        private string wificaltate;
        private string checkusb;
        private string m_batterycheckresult;
        private string m_brlanip;
        private string m_nal;
        private string m_deviceModel;
        private string m_customerCode;
        private string m_shortCode;
        private bool exitKeyTestSingle;

        public bool isNeedClear = true;
        public bool isDeviceRe = false;
        /// <summary>
        /// Starts empty, not null, so it can be compared with a string before any value is stored.
        /// </summary>
        private string last_imei="";
        private readonly string toolVersion = "";
        /// <summary>
        /// Start-up tool type consumed by Load_Menu: 0 clicks SMT, 1 clicks Assem, 2 clicks Check.
        /// </summary>
        private int toolType = 0;
        private string method = "FunctionCheck";
        public bool at_unlock;

        /// <summary>
        /// The three list references are readonly and never replaced, so code can only add to or
        /// clear the same instances.
        /// </summary>
        private readonly List<string> esim1List = new List<string>();
        private readonly List<string> esim2List = new List<string>();
        private readonly List<string> esim3List = new List<string>();
        /// <summary>
        /// Stays null until assigned, so readers must check for null before looking up a key.
        /// </summary>
        private Dictionary<string, string> dicIMEI=null;
        public EsimCfg on_work = new EsimCfg();

        private bool keytestBreak = false;
        private StringBuilder keySerialLog = null;
        private string[] keySerialLines = null;
        /// <summary>
        /// The serial port is null until opened elsewhere in the class.
        /// </summary>
        private System.IO.Ports.SerialPort m_sp = null;
        private string keyMsg="";
        private string hasKey="";

        private bool LedFail = false;
        private bool LedPass = false;

        /// <summary>
        /// A single readonly dictionary instance for the form's lifetime; entries can change, but
        /// the reference cannot.
        /// </summary>
        private readonly Dictionary<string, string> data = new Dictionary<string, string>();

        private System.IO.Ports.SerialPort st = null;
        /// <summary>
        /// Null until created, so calls to Set or WaitOne need a created instance.
        /// </summary>
        private ManualResetEvent Manu = null;
        private string m_sb = "";

        /// <summary>
        /// Designer container for components that need disposal with the form.
        /// </summary>
        private IContainer components = null;

        private TextBox txtCPVer;
        private Button btnReadCPVer;
        private TextBox txtCPVerTime;
        private TextBox txtIMEI;
        private Button btnReadIMEI;
        /// <summary>
        /// Despite the name this is the whole StatusStrip; InvokSetStatus sets its Text and
        /// ForeColor.
        /// </summary>
        private StatusStrip StatusLabelMsg;
        private PictureBox picture_netstate;
        private Label lblSsh;
        private Label lblnetworking;
        private PictureBox pictureBox_joint;
        private PictureBox pictureBox_com;
        private Label lblserialPort;
        private ListView lvwMsg;
        private PictureBox pBox;
        private Button btnReadSN;
        private TextBox txtSN;
        private Button btnReadPCBASN;
        private TextBox txtPCBASN;
        private Button btnReadWIFIMAC;
        private TextBox txtWIFIMAC;
        private Button btnReadSSID;
        private TextBox txtSSID;
        private Button btnReadWIFIKEY;
        private TextBox txtWIFIKEY;
        private Button btnReadBAND;
        private TextBox txtBAND;
        private Button btnReadBANKS;
        private TextBox txtBANKS;
        private Button btnReadSIM;
        private TextBox txtSIM;
        private Button btnReadSD;
        private TextBox txtSD;
        private Button btnReadWIFI;
        private Button btnReadWIFIStrenth;
        private TextBox txtWIFI;
        private TextBox txtWIFIStrenth;
        private TextBox txtWIFIholdvalue;
        private TextBox txtSSIDNAME;
        private Button btnCharge;
        private TextBox txtCharger;
        private Button btnOledFail;
        private Button btnOledPass;
        private Button btnOledOff;
        private Button btnOledOn;
        private TextBox txtOledLcd;
        private Button btnLedFail;
        private Button btnLedPass;
        private Button btnLedOff;
        private Button btnLedOn;
        private TextBox txtLed;
        private TextBox txtAPVer;
        private Button btnReadAPVer;
        private TextBox txtRF4G;
        private TextBox txtRF3G;
        private TextBox txtRF2G;
        private TextBox txtRFW;
        private TextBox txtRFL;
        private TextBox txtRFT;
        private TextBox txtRFG;
        private Label label27;
        private Label label30;
        private Label label26;
        private Label label29;
        private Label label25;
        private Label label28;
        private Label label24;
        private Button btnRSSICheck;
        private Button btnRFCheck;
        private Button btnexitkeytest;
        private Button btnkeytest;
        private TextBox txtkeytest;
        private Button btnReadICCID;
        private TextBox txtICCID;
        private TextBox txtScan;
        private Button btnRead5GWIFIKEY;
        private TextBox txt5GWIFIKEY;
        private Button btnRead5GWIFIStrength;
        private Button btnRead5GSSID;
        private Button btnRead5GWIFIMAC;
        private TextBox txt5GSSID;
        private TextBox txt5GWifiStrength;
        private TextBox txt5GSSIDName;
        private TextBox txt5GWIFIholdvalue;
        private TextBox txt5GWIFIMAC;
        private Button btnOnekey;
        private Button btnReadRSSI;
        private Button btnR_CalBanks;
        private Button btnretest;
        private Button btnReadLockPn;
        private Button btnCheckATE;
        private Button btnNonCalBanks;
        private Button btnUnLockPn;
        private Button btnCloseATE;
        private Button btnLockPn;
        private Button btnCalBanks;
        private Button btnOpenATE;
        private Button btnReset;
        private Button btnRestart;
        private ListView lvwOneKey;
        private PictureBox pBox_onekey;
        private TextBox txt_Onekey;
        private Label lblOnekeyResult;
        private Label lblTimes;
        private Label lblScan;
        private ToolStripStatusLabel lblAPGateway;
        private ToolStripStatusLabel lblModuleGateway;
        private ToolStripStatusLabel LabelCOM;
        private Button btnReadUSB;
        private Button btnLinuxUSB;
        private Button btnWindowsUSB;
        private TextBox txtResult;
        private Button btnProduction;
        private Button btnNonProduction;
        private Button btnR_Mode;
        private Button btnOpenSSH;
        private Button btnCheckSSH;
        private Button btnCloseSSH;
        private TextBox txtChargeCurrnetResult;
        private TextBox txtGate;
        private Button btnChargeCurrent;
        private ToolStripStatusLabel lblTDMport;
        private TextBox txtCurrent;
        private ToolStripStatusLabel lblPASS;
        private ToolStripStatusLabel lblFAIL;
        private ToolStripStatusLabel lblYield;
        private Button btnSDIO3;
        private Button btnReadBandLte;
        private TextBox txtBANDLte;
        private Button btncheckUSB;
        private Label tim;
        private Button btnUART1;
        private Button btnUART2;
        private TextBox textBox_readapverTime;
        private Button button_readapverOwn;
        private TextBox textBox_readapverOwn;
        private TextBox textBox_readapverTimeOwn;
        private Button btnReadVerInternal;
        private TextBox textBox_readverTimeOwn;
        private TextBox textBox_readverOwn;
        private Button btn_esim;
        private Button btn_esim2;
        private Button btnReadChipID;
        private Button btnVCardID;
        private TextBox txtChipID;
        private TextBox txtVirtualID;
        /// <summary>
        /// Load_Menu sets the captions of Items[0] and Items[2] on this strip and inserts entries
        /// into MenuItemFile.
        /// </summary>
        private MenuStrip menuStrips;
        private ToolStripMenuItem MenuItemFile;
        private ToolStripMenuItem MenuItemAbout;
        private Label lblresetTimes;
        private ToolStripStatusLabel lblLH;
        private Button btn_typeA;
        private Button WIFICAL;
        private TextBox txt_wifical;
        private TextBox txt_esim2;
        private TextBox txt_esim;
        private ToolStripMenuItem 在线升级ToolStripMenuItem;
        private Button btn_bt;
        private Button btn_closeBT;
        private Button btnOpenWIFICAL;
        private Button btn_checkpower;
        private Button btnRead5GWIFI;
        private TextBox txt5GWIFI;
        private TextBox txt_esim3;
        private Button btn_esim3;
        private ComboBox cbx_scanCom;
        private Label label1;
        private PictureBox pictureBox_sc;
        private Button BtnNetworkTest1803;
        private Label label5;
        private Button BtnReadBrLanIP;
        private TextBox txtBrlanIP;
        private TextBox txtRNR;
        private Label label2;
        private TextBox txtNal;
        private Button BtnNal;
        private TextBox txtDeviceModel;
        private Button BtnDeviceModel;
        private TextBox txtCustomer;
        private Button BtnCustomer;
        private TextBox txtShortCode;
        private Button BtnShortCode;
        /// <summary>
        /// The three child items below are the ones Load_Menu clicks in code to pick the tool type.
        /// </summary>
        private ToolStripMenuItem ToolTypeMenuItem;
        private ToolStripMenuItem SMTMenuItem;
        private ToolStripMenuItem AssemMenuItem;
        private ToolStripMenuItem CheckMenuItem;
        private Button btnCheckADC;
    }
}
