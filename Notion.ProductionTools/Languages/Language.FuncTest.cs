/*
 * Holds the default Chinese UI text for the function test tool in public string fields: button and
 * label captions in FuncTestLan, and prompts and result messages in MsgLan. Each field's
 * initializer is its default text. LoadFuncTest passes the caption object and then the msgLan
 * member to Language's Load method, one after the other.
 */
using System;

namespace Notion.ProductionTools.Languages
{
    public partial class Language
    {
        /// <summary>
        /// Created with the defaults below when a Language is constructed. LoadFuncTest works on
        /// this same instance, so captions should be read through this field rather than from a
        /// separately created FuncTestLan.
        /// </summary>
        public FuncTestLan funcLan = new FuncTestLan();

        /// <summary>
        /// 读取功能测试工具的文字 (及菜单、提示信息)
        /// </summary>
        public void LoadFuncTest()
        {
            // Load is called once per object, captions first and messages second, so each set is
            // handled by its own call.
            Load(funcLan);
            Load(msgLan);
        }
    }

    /// <summary>
    /// 功能测试工具的按钮与标签文字
    /// </summary>
    public partial class FuncTestLan
    {
        /// <summary>
        /// Each field starts with its default text, and several fields share the same default:
        /// KeyTest and ReadkeyTest both hold the key test caption.
        /// </summary>
        public string ReadCPVer = "读CP版本";
        public string ReadAPVer = "读AP版本";
        public string ReadIMEI = "读IMEI";
        public string ReadSN = "读SN";
        public string ReadPCBASN = "读PCBASN";
        public string ReadWIFIMAC = "读WIFIMAC";
        public string ReadSSID = "读SSID";
        public string ReadWIFIKEY = "读WIFIKEY";
        public string ReadWIFIRSSI = "读WIFI强度";
        public string ReadWIFI = "读WIFI";
        public string Read5GWIFI = "读5GWIFI";
        public string ReadBand = "读BAND";
        public string ReadBanks = "读BANKS";
        public string ReadSIM = "读SIM";
        public string ReadSD = "读SD";
        public string ReadCharger = "读充电状态";
        public string OledOn = "屏全亮";
        public string OledOff = "屏全灭";
        public string OledPass = "屏通过";
        public string OledFail = "屏失败";
        public string ledOn = "灯全亮";
        public string ledOff = "灯全灭";
        public string ledPass = "灯通过";
        public string ledFail = "灯失败";
        public string KeyTest = "按键测试";
        public string ExistKeyTest = "退出测试";
        public string RFCheck = "RF参数检查";
        public string ReadRSSI = "读RSSI";
        public string RFRSSICheck = "RF指标检查";
        public string Read5GWIFIKEY = "5G密码";
        public string Read5GWIFIRSSI = "5G强度";
        public string ReadICCID = "读ICCID";
        public string ReTest = "重新测试";
        public string LockPn = "锁网";
        public string UnLockPn = "解锁网";
        public string ReadLockPn = "读锁网";
        public string OpenWIFICAL = "打开WIFI校准";
        public string BatteryCheck = "电池检测";
        public string OpenATE = "打开ate";
        public string CloseATE = "关闭ate";
        public string CheckATE = "检查ate";
        public string Restart = "重启";
        public string Reset = "恢复出厂";
        public string Production = "生产模式";
        public string NonProduction = "非生产模式";
        public string ReadMode = "读模式";
        public string CalBanks = "校准Banks";
        public string NonCalBanks = "非校准Banks";
        public string ReadCalBanks = "校准检测";
        /// <summary>
        /// Unlike the action captions above, these fields carry lbl/btn prefixes, and the label
        /// texts end with a colon inside the string itself.
        /// </summary>
        public string lblOnekeyTestResult = "一键测试结果:";
        public string btnOnekeyTest = "一键测试(测试项目如下)";
        public string lblserialPort = "串口:";
        public string lblSSH = "网口:";
        public string Read5GWIFIMAC = "读5GWIFIMAC";
        public string Read5GSSID = "读5G SSID";
        public string ReadOLed = "屏测试";
        public string ReadLed = "灯测试";
        public string ReadkeyTest = "按键测试";
        public string Signalling = "信令模式";
        public string NonSignalling = "非信令模式";
        public string ReadSignalling = "读信令模式";
        public string ChargingCurrnt = "充电电流测试";
        /// <summary>
        /// These are status and error texts rather than button captions: onekeytesting is the
        /// running state ending in an ellipsis, and CheckScanValueFail reports that a scanned value
        /// differs from the value read from the device.
        /// </summary>
        public string onekeytesting = "一键测试进行中......";
        public string CheckScanValueFail = "扫描值与设备读取值不一致";
    }

    public partial class MsgLan
    {
        /// <summary>
        /// Prompts grouped mostly as Fail/Succ pairs per test (key, LED camera, LED off, LED on,
        /// SSID, database save), plus standalone texts such as the exit confirmation and the serial
        /// connected/not connected states.
        /// </summary>
        public string CloseApp = "确定退出程序吗?";
        public string KeyTestFail = "按键测试失败";
        public string KeyTestSucc = "按键测试成功";
        public string LedCameraTestFail = "LED 相机检测失败";
        public string LedCameraTestSucc = "LED 相机检测成功";
        public string LedOffFail = "灯全灭测试失败";
        public string LedOffSucc = "灯全灭测试成功";
        public string LedOnFail = "灯全亮测试失败";
        public string LedOnSucc = "灯全亮测试成功";
        /// <summary>
        /// OnekeyTestGoing reports a passed one-key test that is now waiting for factory reset, and
        /// it is separate from OnekeyTestSucc; Reseting is the text shown while the reset runs.
        /// </summary>
        public string OnekeyTestGoing = "一键测试通过, 等待恢复出厂......";
        public string OnekeyTestSucc = "一键测试成功";
        public string ReadDBDataFail = "读取数据库数据失败";
        public string ReadSSIDFail = "读SSID失败";
        public string ReadSSIDSucc = "读SSID成功";
        public string ReadWifiStrengthFail = "读WIFI强度失败";
        public string Reseting = "正在恢复出厂......";
        public string ScanIMEIFirst = "请先扫描";
        public string SerialConnect = "串口已连接";
        public string SerialDisConnect = "串口未连接";
        public string WriteAndReadNotEquals = "写入值与读出值不一致";
        public string WriteToAccess = "测试记录已保存到数据库";
        public string WriteToAccessFail = "测试记录保存到数据库失败";
    }
}
