/*
 * Turns each function-test action into one module command through three helpers. ReadItem queries
 * a key, SetItem writes a value to it, and DoAction sends a bare AT+ command; each rewrites msg as
 * name-prefixed text on success or failure. Many public methods are a single helper call. Others
 * chain helpers with &&, so the first failing step stops the chain and leaves its msg. Compare and
 * CheckHold test read values against Global.compareItem rules and pass when the rule is empty.
 * KeyTest must run before ReadKeyTest and ExistKeyTest.
 */
using System;
using Notion.ProductionTools.AllEnum;

namespace Notion.ProductionTools.Service
{
    /// <summary>
    /// 平台服务: 功能测试工具 (FuncTestTools) 用到的模块指令 (AT 键见 stubs/README.md "FuncTestTools")
    /// </summary>
    public partial class PlatService
    {
        #region 通用
        /// <summary>
        /// 读一项: AT+KEY? ; 成功时 msg 为 "name:value"
        /// </summary>
        private bool ReadItem(string key, string name, ref string value, ref string msg)
        {
            // The query's own msg is kept after the name prefix as the failure reason. value is
            // assigned only on success, so the caller's value stays unchanged on failure.
            string v = string.Empty;
            if (!QueryAT(key, ref v, ref msg))
            {
                msg = "Read " + name + " fail: " + msg;
                return false;
            }
            value = v;
            // Success replaces msg with name:value: name SSID and value abc give SSID:abc. A
            // chained caller's later failure overwrites this.
            msg = name + ":" + v;
            return true;
        }

        /// <summary>
        /// 设一项: AT+KEY=value
        /// </summary>
        private bool SetItem(string key, string value, string name, ref string msg)
        {
            if (!SetAT(key, value, ref msg))
            {
                msg = name + " fail: " + msg;
                return false;
            }
            // On success msg is only the name plus success; no reply text from the set is passed
            // back to the caller.
            msg = name + " success";
            return true;
        }

        /// <summary>
        /// 动作: AT+KEY
        /// </summary>
        private bool DoAction(string key, string name, ref string msg)
        {
            string response = string.Empty;
            // Unlike ReadItem and SetItem, the full command text is built here, so key is given
            // without the AT+ prefix. The response goes into a local and is not returned.
            if (!SendAT("AT+" + key, ref response, ref msg))
            {
                msg = name + " fail: " + msg;
                return false;
            }
            msg = name + " success";
            return true;
        }

        /// <summary>
        /// 与比对项比较 (比对项为空时不比较)
        /// </summary>
        private static bool Compare(string name, string value, string rule, ref string msg)
        {
            // A null or empty rule means no check is configured and passes; the matching itself is
            // done by Global.CheckCompareItem.
            if (string.IsNullOrEmpty(rule) || Global.CheckCompareItem(value, rule))
                return true;
            msg = string.Format("{0} check error, read:{1} required:{2}", name, value, rule);
            return false;
        }

        /// <summary>
        /// 值不小于门限 (门限为空时不比较)
        /// </summary>
        private static bool CheckHold(string name, string value, string hold, ref string msg)
        {
            int h, v;
            // A hold that is empty or not an integer disables the check rather than failing it.
            if (string.IsNullOrEmpty(hold) || !int.TryParse(hold, out h))
                return true;
            // When a hold is set, a value that is not an integer fails. With hold -80, a read of
            // -75 passes, while -85 or an empty read fails.
            if (int.TryParse(value, out v) && v >= h)
                return true;
            msg = string.Format("{0} check error, read:{1} hold:{2}", name, value, hold);
            return false;
        }

        /// <summary>
        /// 把 "a,b" 分成两段
        /// </summary>
        private static void Split2(string value, ref string first, ref string second)
        {
            // Splits at the first comma only: a,b,c gives a and b,c. Without a comma, the whole
            // text is first and second is empty.
            int i = value.IndexOf(',');
            first = i < 0 ? value : value.Substring(0, i);
            second = i < 0 ? string.Empty : value.Substring(i + 1);
        }
        #endregion

        #region 号码与无线
        public bool ReadSSID(ref string ssid, ref string msg) { return ReadItem("SSID", "SSID", ref ssid, ref msg); }
        public bool ReadWIFIKEY(ref string key, ref string msg) { return ReadItem("WIFIKEY", "WIFI KEY", ref key, ref msg); }
        public bool ReadWIFI(ref string state, ref string msg) { return ReadItem("WIFI", "WIFI", ref state, ref msg); }
        public bool Read5GWIFI(ref string state, ref string msg) { return ReadItem("WIFI5G", "5G WIFI", ref state, ref msg); }

        public bool Read5GSSID(ref string key, ref string ssid, ref string msg)
        {
            // Reads the key before the SSID and compares only the SSID. Read5GWIFIKEY below reads
            // in the reverse order and compares the key instead.
            return ReadItem("WIFIKEY5G", "5G WIFI KEY", ref key, ref msg)
                && ReadItem("SSID5G", "5G SSID", ref ssid, ref msg)
                && Compare("5G SSID", ssid, Global.compareItem.Check5GSSID, ref msg);
        }

        public bool Read5GWIFIKEY(ref string key, ref string ssid, ref string msg)
        {
            return ReadItem("SSID5G", "5G SSID", ref ssid, ref msg)
                && ReadItem("WIFIKEY5G", "5G WIFI KEY", ref key, ref msg)
                && Compare("5G WIFI KEY", key, Global.compareItem.Check5GWifiKey, ref msg);
        }

        /// <summary>
        /// WIFI 信号强度 (dBm): 模块扫描 ssid 所得
        /// </summary>
        public bool ReadWifiStrength(bool is5G, string ssid, string key, ref int strength, ref string msg)
        {
            string v = string.Empty;
            // is5G chooses both the key and the name: true reads WIFIRSSI5G and reports 5G WIFI
            // RSSI. The ssid and key parameters are not sent with the query.
            if (!ReadItem(is5G ? "WIFIRSSI5G" : "WIFIRSSI", (is5G ? "5G " : "") + "WIFI RSSI", ref v, ref msg))
                return false;
            // On a non-number, TryParse leaves strength at 0 and msg is replaced. A reply of -62
            // gives strength -62, while N/A fails.
            if (!int.TryParse(v, out strength))
            {
                msg = "WIFI RSSI is not a number: " + v;
                return false;
            }
            return true;
        }

        public bool SetWifiFastWay(ref string msg) { return SetItem("WIFIFAST", "1", "WIFI fast way", ref msg); }
        public bool Cal_WIFIPower(ref string result, ref string msg) { return ReadItem("WIFIPOWER", "WIFI power", ref result, ref msg); }
        public bool CheckWIFICAL(ref string state, ref string msg) { return ReadItem("WIFICAL", "WIFI CAL", ref state, ref msg); }
        public bool OpenWIFICAL(ref string msg) { return SetItem("WIFICAL", "1", "Open WIFI CAL", ref msg); }
        public bool ReadChipID(ref string chipId, ref string msg) { return ReadItem("CHIPID", "Chip ID", ref chipId, ref msg); }
        public bool ReadNal(ref string nal, ref string msg) { return ReadItem("NAL", "NAL", ref nal, ref msg); }
        public bool ReadDeviceModel(ref string model, ref string msg) { return ReadItem("DEVICEMODEL", "Device model", ref model, ref msg); }
        public bool ReadCustomerCode(ref string code, ref string msg) { return ReadItem("CUSTOMERCODE", "Customer code", ref code, ref msg); }
        public bool ReadShortCode(ref string code, ref string msg) { return ReadItem("SHORTCODE", "Short code", ref code, ref msg); }
        public bool WriteNal(string nal, ref string msg) { return SetItem("NAL", nal, "Write NAL", ref msg); }
        public bool WriteDeviceModel(string model, ref string msg) { return SetItem("DEVICEMODEL", model, "Write device model", ref msg); }
        public bool WriteCustomerCode(string code, ref string msg) { return SetItem("CUSTOMERCODE", code, "Write customer code", ref msg); }
        public bool WriteShortCode(string code, ref string msg) { return SetItem("SHORTCODE", code, "Write short code", ref msg); }

        /// <summary>
        /// 在 CPE 上添加用户
        /// </summary>
        public bool AddUser(string user, string pwd, ref string msg) { return SetItem("ADDUSER", user + "," + pwd, "Add user " + user, ref msg); }
        #endregion

        #region 频段与射频
        public bool ReadBANDLte(ref string band, ref string msg)
        {
            return ReadItem("BANDLTE", "BAND LTE", ref band, ref msg) && Compare("BAND LTE", band, Global.compareItem.CheckBandLte, ref msg);
        }

        public bool ReadBANKS(ref string banks, ref string msg) { return ReadItem("BANKS", "BANKS", ref banks, ref msg); }

        /// <summary>
        /// 各制式的校准标志 (RFCAL: "gsm,td,lte,wcdma,nr", 1 为已校准)
        /// </summary>
        public bool ReadRFCheck(ref string gsm, ref string td, ref string lte, ref string wcdma, ref string nr, ref string msg)
        {
            string v = string.Empty;
            if (!ReadItem("RFCAL", "RF CAL", ref v, ref msg))
                return false;
            // The four padding commas guarantee at least five fields. A short reply such as 1,1
            // yields gsm 1, td 1 and empty lte, wcdma and nr instead of an index error; fields
            // beyond five are ignored.
            string[] fields = (v + ",,,,").Split(',');
            gsm = fields[0]; td = fields[1]; lte = fields[2]; wcdma = fields[3]; nr = fields[4];
            return true;
        }

        public bool ReadRSSI(ref string rssi, ref string msg) { return ReadItem("RSSI", "RSSI", ref rssi, ref msg); }

        /// <summary>
        /// 2G/3G/4G 射频 RSSI (RFRSSI: "2g,3g,4g"), 与比对门限比较
        /// </summary>
        public bool ReadRFRSSI(ref string rssi2g, ref string rssi3g, ref string rssi4g, ref string msg)
        {
            string v = string.Empty;
            if (!ReadItem("RFRSSI", "RF RSSI", ref v, ref msg))
                return false;
            // The same padding is used here for three fields. msg is then set to the summary,
            // which survives when every hold passes and is replaced by the error when a CheckHold
            // fails.
            string[] fields = (v + ",,").Split(',');
            rssi2g = fields[0]; rssi3g = fields[1]; rssi4g = fields[2];
            msg = "2G:" + rssi2g + " 3G:" + rssi3g + " 4G:" + rssi4g;
            // Checks run 2G, then 3G, then 4G and stop at the first failure, so later values are
            // still returned but go unchecked.
            return CheckHold("2G RSSI", rssi2g, Global.compareItem.Check2GRSSI, ref msg)
                && CheckHold("3G RSSI", rssi3g, Global.compareItem.Check3GRSSI, ref msg)
                && CheckHold("4G RSSI", rssi4g, Global.compareItem.Check4GRSSI, ref msg);
        }

        public bool SetCalBanks(ref string msg) { return SetItem("CALBANKS", "1", "Set cal banks", ref msg); }
        public bool SetNotCalBanks(ref string msg) { return SetItem("CALBANKS", "0", "Set non-cal banks", ref msg); }
        public bool ReadCalResult(ref string result, ref string msg) { return ReadItem("CALRESULT", "Cal result", ref result, ref msg); }
        public bool SetSinagleMode(ref string msg) { return SetItem("SIGNALLING", "0", "Set signalling mode", ref msg); }

        public bool ReadSinagle(ref SinagleModeType mode, ref string msg)
        {
            string v = string.Empty;
            int i;
            if (!ReadItem("SIGNALLING", "Signalling mode", ref v, ref msg))
                return false;
            // Any reply that is not a defined SinagleModeType number maps to NONE. NONE counts as
            // failure even though the query succeeded, and msg then still holds the name:value
            // text.
            mode = int.TryParse(v, out i) && Enum.IsDefined(typeof(SinagleModeType), i) ? (SinagleModeType)i : SinagleModeType.NONE;
            return mode != SinagleModeType.NONE;
        }

        public bool CFUN(int mode, ref string msg) { return SetItem("CFUN", mode.ToString(), "CFUN=" + mode, ref msg); }
        #endregion

        #region SIM
        public bool ReadSIM(ref string sim, ref string msg) { return ReadItem("SIM", "SIM", ref sim, ref msg); }

        /// <summary>
        /// 读某张卡的 ICCID: 实体卡 ICCID, eSIM 1/2/3 为 ESIM/ESIM2/ESIM3
        /// </summary>
        public bool CheckESIM(ref string iccid, SimCardType card, ref string msg)
        {
            // Any card other than the three eSIM values falls back to the ICCID key. The key also
            // serves as the name in msg.
            string key = card == SimCardType.ESim ? "ESIM" : card == SimCardType.ESim2 ? "ESIM2" : card == SimCardType.ESim3 ? "ESIM3" : "ICCID";
            return ReadItem(key, key, ref iccid, ref msg);
        }

        public bool GetCurCard(ref string cardType, ref string msg) { return ReadItem("CURCARD", "Current card", ref cardType, ref msg); }
        public bool OffchangeSIM(ref string msg) { return SetItem("SIMSWITCH", "0", "SIM switch off", ref msg); }
        #endregion

        #region 外设
        public bool ReadSD(ref string sd, ref string msg) { return ReadItem("SD", "SD", ref sd, ref msg); }
        public bool ReadCharger(ref string state, ref string msg) { return ReadItem("CHARGER", "Charger", ref state, ref msg); }
        public bool CheckTypeA(ref string state, ref string msg) { return ReadItem("TYPEA", "TypeA", ref state, ref msg); }
        public bool NetworkTest1803(ref string state, ref string msg) { return ReadItem("ETHLINK", "Network port", ref state, ref msg); }
        public bool SetNetworkport(ref string msg) { return SetItem("NETPORT", "1", "Set network port", ref msg); }
        public bool CheckADC(ref string adc, ref string msg) { return ReadItem("ADC", "ADC", ref adc, ref msg); }

        public bool CheckBatteryPower(ref string power, ref string msg)
        {
            return ReadItem("BATTERY", "Battery", ref power, ref msg)
                && CheckHold("Battery", power, Global.compareItem.CheckBatteryPower_Hold, ref msg);
        }

        public bool ReadMMI(ref string mmi, ref string msg)
        {
            return ReadItem("MMI", "MMI", ref mmi, ref msg) && Compare("MMI", mmi, Global.compareItem.CheckMMI_Hold, ref msg);
        }

        public bool BTCheck(ref string state, ref string msg)
        {
            // Bluetooth is switched on before its state is read; BTClose is the matching off call.
            return SetItem("BT", "1", "Open BT", ref msg) && ReadItem("BT", "BT", ref state, ref msg);
        }

        public bool BTClose(ref string msg) { return SetItem("BT", "0", "Close BT", ref msg); }
        /// <summary>
        /// oled receives the state read back after the write. If the set fails, no read happens.
        /// </summary>
        public bool OledOn(ref string oled, ref string msg) { return SetItem("OLED", "1", "OLED on", ref msg) && ReadItem("OLED", "OLED", ref oled, ref msg); }
        public bool OledOff(ref string oled, ref string msg) { return SetItem("OLED", "0", "OLED off", ref msg) && ReadItem("OLED", "OLED", ref oled, ref msg); }

        /// <summary>
        /// 点灯: LED=<灯名;...>:1, 无灯名时为全部
        /// </summary>
        public bool LedOn(ref string led, ref string msg, string[] ledContents)
        {
            // Names are joined with semicolons and :1 is appended, so {"red","blue"} gives
            // red;blue:1. A null or empty array gives just :1, the all-LED form.
            return SetItem("LED", string.Join(";", ledContents ?? new string[0]) + ":1", "LED on", ref msg) && ReadItem("LED", "LED", ref led, ref msg);
        }

        public bool LedOff(ref string led, ref string msg, string[] ledContents)
        {
            return SetItem("LED", string.Join(";", ledContents ?? new string[0]) + ":0", "LED off", ref msg) && ReadItem("LED", "LED", ref led, ref msg);
        }

        /// <summary>
        /// 进入按键测试; hasKey 为进入时的按键状态
        /// </summary>
        public bool KeyTest(ref string hasKey, ref string msg)
        {
            // The KEY state read on entry must be passed back to ReadKeyTest as hasKey.
            return SetItem("KEYTEST", "1", "Key test", ref msg) && ReadItem("KEY", "KEY", ref hasKey, ref msg);
        }

        /// <summary>
        /// 读按键状态, 与进入时不同即为按下过
        /// </summary>
        public bool ReadKeyTest(string hasKey, ref string result, ref string msg)
        {
            if (!ReadItem("KEY", "KEY", ref result, ref msg))
                return false;
            // Success means only that the state changed since entry, not which key was pressed. A
            // read failure and an unchanged state both return false, but only the read failure
            // rewrites msg to an error.
            return result != hasKey;
        }

        public bool ExistKeyTest(ref string msg) { return SetItem("KEYTEST", "0", "Exit key test", ref msg); }
        public bool ReadUSBMode(ref string mode, ref string msg) { return ReadItem("USBMODE", "USB mode", ref mode, ref msg); }
        public bool LinuxUSBMode(ref string msg) { return SetItem("USBMODE", "LINUX", "Linux USB mode", ref msg); }
        public bool WindowsUSBMode(ref string msg) { return SetItem("USBMODE", "WINDOWS", "Windows USB mode", ref msg); }
        public bool SDIO3(ref string msg) { return DoAction("SDIO3", "SDIO 3.0", ref msg); }
        public bool CheckSlic(ref string msg)
        {
            string v = string.Empty;
            if (!ReadItem("SLIC", "SLIC", ref v, ref msg))
                return false;
            // Only an exact reply of 1 passes; msg keeps name:value either way.
            return v == "1";
        }
        public bool Close1826APPOWERIND(ref string msg) { return SetItem("APPOWERIND", "0", "Close AP power indicator", ref msg); }
        #endregion

        #region 模式与锁
        public bool LockPn(string code, ref string msg) { return SetItem("LOCKPN", code, "Lock PN", ref msg); }
        public bool UnLockPn(ref string msg) { return SetItem("LOCKPN", "0", "Unlock PN", ref msg); }
        public bool ReadLockPn(ref string state, ref string msg) { return ReadItem("LOCKPN", "Lock PN", ref state, ref msg); }
        public bool OpenATE(ref string msg) { return SetItem("ATE", "1", "Open ATE", ref msg); }
        public bool CloseATE(ref string msg) { return SetItem("ATE", "0", "Close ATE", ref msg); }

        /// <summary>
        /// 检查 ATE 已关闭
        /// </summary>
        public bool CheckATE(ref string msg)
        {
            string v = string.Empty;
            if (!ReadItem("ATE", "ATE", ref v, ref msg))
                return false;
            // Passes only when ATE reads exactly 0, which pairs this check with CloseATE. Any
            // other value, including an empty one, fails with the value in msg.
            if (v != "0")
            {
                msg = "ATE is open:" + v;
                return false;
            }
            msg = "ATE is closed";
            return true;
        }

        /// <summary>
        /// 记录操作 (写入模块的操作记录)
        /// </summary>
        public bool ReportOperationRecords(string operation, ref string msg) { return SetItem("OPRECORD", operation, "Report " + operation, ref msg); }
        #endregion
    }
}
