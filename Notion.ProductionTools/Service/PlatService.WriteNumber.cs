/*
 * Exposes the module's identity numbers, version strings and device controls as thin wrappers over
 * the SetAT, QueryAT and SendAT helpers of the partial PlatService class. Writes go through
 * WriteNumber, which sends AT+KEY=value and, on success, replaces msg with a success line. Reads
 * return the text after "+KEY:" unchanged. Version reads split a "ver,time" reply in ReadVersion,
 * then run the Compare checks in order and stop at the first false. Mode and SSH flags travel as
 * "1"/"0" strings in both directions.
 */
using System;
using Notion.ProductionTools.AllEnum;

namespace Notion.ProductionTools.Service
{
    /// <summary>
    /// 平台服务: 写号/读号/模式 (AT 指令的键见 stubs/README.md)
    /// </summary>
    public partial class PlatService
    {
        #region 写号
        public bool WritePCBASN(string pcbasn, ref string msg)
        {
            // The key string picks the AT command, so this sends AT+PCBASN=<pcbasn>. On failure
            // msg keeps the error text that SendAT set.
            return WriteNumber("PCBASN", pcbasn, ref msg);
        }

        public bool WriteSN(string sn, ref string msg)
        {
            return WriteNumber("SN", sn, ref msg);
        }

        public bool WriteIMEI(string imei, ref string msg)
        {
            return WriteNumber("IMEI", imei, ref msg);
        }

        public bool WriteWIFIMAC(string mac, ref string msg)
        {
            return WriteNumber("WIFIMAC", mac, ref msg);
        }

        /// <summary>
        /// 写 (LAN) MAC
        /// </summary>
        public bool WriteMAC(string mac, ref string msg)
        {
            // Key MAC is separate from WIFIMAC and WIFIMAC5G, and each of the three MAC writers
            // uses its own key.
            return WriteNumber("MAC", mac, ref msg);
        }

        public bool Write5GWIFIMAC(string mac, ref string msg)
        {
            return WriteNumber("WIFIMAC5G", mac, ref msg);
        }

        /// <summary>
        /// 写虚拟卡号; check 为 true 时写后读回比对
        /// </summary>
        public bool WriteVCARDID(string vcardid, ref string msg, bool check = false)
        {
            // A failed write returns before any read-back, leaving msg as SendAT set it.
            if (!WriteNumber("VCARDID", vcardid, ref msg))
                return false;
            if (check)
            {
                string value = string.Empty;
                // On success QueryAT leaves msg untouched, so the write success line survives a
                // passing check.
                if (!QueryAT("VCARDID", ref value, ref msg))
                    return false;
                // The comparison is exact and case-sensitive: the trimmed reply must match the
                // written value character for character.
                if (!vcardid.Equals(value))
                {
                    msg = "VCARDID check fail: " + value;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 写 br-lan IP; lanip 返回模块中存下的值
        /// </summary>
        public bool WriteBrLanIP(ref string lanip, ref string msg)
        {
            // lanip is both input and output: the written value goes in, and the read-back below
            // overwrites it with what the module stored.
            if (!WriteNumber("BRLANIP", lanip, ref msg))
                return false;
            // The call's result is the read's result, so a write that succeeds but cannot be read
            // back still returns false.
            return QueryAT("BRLANIP", ref lanip, ref msg);
        }

        private bool WriteNumber(string key, string value, ref string msg)
        {
            // SetAT is true only when the module answers OK before the timeout; ERROR or +CME
            // ERROR leaves the error in msg.
            if (!SetAT(key, value, ref msg))
                return false;
            msg = "Write " + key + " success: " + value;
            return true;
        }
        #endregion

        #region 读号
        public bool ReadPCBASN(ref string pcbasn, ref string msg)
        {
            // Read helpers return the text after "+PCBASN:" with outer spaces trimmed; the format
            // is not checked.
            return QueryAT("PCBASN", ref pcbasn, ref msg);
        }

        public bool ReadSN(ref string sn, ref string msg)
        {
            return QueryAT("SN", ref sn, ref msg);
        }

        public bool ReadIMEI(ref string imei, ref string msg)
        {
            return QueryAT("IMEI", ref imei, ref msg);
        }

        public bool ReadWIFIMAC(ref string mac, ref string msg)
        {
            return QueryAT("WIFIMAC", ref mac, ref msg);
        }

        public bool Read5GWIFIMAC(ref string mac, ref string msg)
        {
            return QueryAT("WIFIMAC5G", ref mac, ref msg);
        }

        public bool ReadMAC(ref string mac, ref string msg)
        {
            return QueryAT("MAC", ref mac, ref msg);
        }

        public bool ReadBrLanIP(ref string lanip, ref string msg)
        {
            return QueryAT("BRLANIP", ref lanip, ref msg);
        }

        public bool ReadVCARDID(ref string vcardid, ref string msg)
        {
            return QueryAT("VCARDID", ref vcardid, ref msg);
        }

        /// <summary>
        /// CP 版本与编译时间 (CPVER: "ver,time")
        /// </summary>
        public bool ReadCPVer(ref string ver, ref string time, ref string msg)
        {
            // && short-circuits: if the query fails, neither Compare runs, and the version must
            // pass before the time is compared. msg holds the text of the first step that fails.
            return ReadVersion("CPVER", ref ver, ref time, ref msg)   // 与比对项比较 (比对项为空不比较; Compare 见 PlatService.FuncTest.cs)
                && Compare("CPVER", ver, Global.compareItem.CheckCPVer, ref msg) && Compare("CPVERTIME", time, Global.compareItem.CheckCPVerTime, ref msg);
        }

        /// <summary>
        /// 内部 CP 版本与时间 (CPVERIN)
        /// </summary>
        public bool ReadVerInternal(ref string ver, ref string time, ref string msg)
        {
            return ReadVersion("CPVERIN", ref ver, ref time, ref msg)
                && Compare("CPVERIN", ver, Global.compareItem.CheckCPVerOwn, ref msg) && Compare("CPVERINTIME", time, Global.compareItem.CheckCPVerTimeOwn, ref msg);
        }

        /// <summary>
        /// AP 版本与时间 (APVER), 内部 AP 版本与时间 (APVERIN)
        /// </summary>
        public bool ReadAPVer(ref string ver, ref string time, ref string verOwn, ref string timeOwn, ref string msg)
        {
            // Both APVER and APVERIN are read before any comparison, so a failing comparison still
            // leaves all four out values filled.
            return ReadVersion("APVER", ref ver, ref time, ref msg) && ReadVersion("APVERIN", ref verOwn, ref timeOwn, ref msg)
                && Compare("APVER", ver, Global.compareItem.CheckAPVer, ref msg) && Compare("APVERTIME", time, Global.compareItem.CheckAPVerTime, ref msg)
                && Compare("APVERIN", verOwn, Global.compareItem.CheckAPVerOwn, ref msg) && Compare("APVERINTIME", timeOwn, Global.compareItem.CheckAPVerTimeOwn, ref msg);
        }

        /// <summary>
        /// Splits at the first comma only: "V1.0, build7" gives ver "V1.0" and time "build7", and
        /// "a,b,c" gives ver "a" and time "b,c". A reply with no comma becomes ver, and time is
        /// empty.
        /// </summary>
        private bool ReadVersion(string key, ref string ver, ref string time, ref string msg)
        {
            string value = string.Empty;
            if (!QueryAT(key, ref value, ref msg))
                return false;
            int comma = value.IndexOf(',');
            ver = comma < 0 ? value : value.Substring(0, comma).Trim();
            time = comma < 0 ? string.Empty : value.Substring(comma + 1).Trim();
            return true;
        }
        #endregion

        #region 设备控制
        public bool Restart(ref string msg)
        {
            // Action sends the bare command AT+RESTART, with no = or ?, and only checks for OK.
            return Action("RESTART", ref msg);
        }

        public bool Reset(ref string msg)
        {
            return Action("RESET", ref msg);
        }

        public bool SetProductMode(ref string msg)
        {
            return SetMode(ProductionModeType.Production, ref msg);
        }

        public bool SetNonProductMode(ref string msg)
        {
            return SetMode(ProductionModeType.Normal, ref msg);
        }

        private bool SetMode(ProductionModeType mode, ref string msg)
        {
            // The enum's integer value is sent, while ReadMode reads 1 as Production and 0 as
            // Normal, so both sides depend on those numeric values.
            if (!SetAT("MODE", ((int)mode).ToString(), ref msg))
                return false;
            msg = "Set mode " + mode + " success.";
            return true;
        }

        /// <summary>
        /// 读生产模式 (MODE: 1 生产, 0 非生产)
        /// </summary>
        public bool ReadMode(ref ProductionModeType mode, ref string msg)
        {
            string value = string.Empty;
            // mode is set to INVALID first, so every failure path, including a failed query,
            // returns INVALID.
            mode = ProductionModeType.INVALID;
            if (!QueryAT("MODE", ref value, ref msg))
                return false;
            // Only exactly "1" or "0" is accepted; any other reply, such as "2", returns false
            // with the reply in msg.
            if (value == "1")
                mode = ProductionModeType.Production;
            else if (value == "0")
                mode = ProductionModeType.Normal;
            else
            {
                msg = "Unknown mode: " + value;
                return false;
            }
            msg = "Mode: ";
            return true;
        }

        /// <summary>
        /// AT 解锁: AT+ATUNLOCK=密码
        /// </summary>
        public bool CheckATValid(string pwd, ref string msg)
        {
            // The password goes in as plain text after the =; success only means the module
            // answered OK.
            if (!SetAT("ATUNLOCK", pwd, ref msg))
                return false;
            msg = "AT unlock success.";
            return true;
        }

        /// <summary>
        /// CPE 的 SSH 开关: AT+SSH=1/0, AT+SSH? 应答 1/0
        /// </summary>
        public bool SetSSH(bool open, ref string msg)
        {
            if (!SetAT("SSH", open ? "1" : "0", ref msg))
                return false;
            msg = "SSH " + (open ? "opened." : "closed.");
            return true;
        }

        public bool ReadSSH(ref bool open, ref string msg)
        {
            string value = string.Empty;
            if (!QueryAT("SSH", ref value, ref msg))
                return false;
            // Any reply other than exactly "1" counts as closed, so an unexpected value gives open
            // = false with a true result.
            open = value == "1";
            msg = "SSH " + (open ? "open." : "closed.");
            return true;
        }

        private bool Action(string key, ref string msg)
        {
            string response = string.Empty;
            // Unlike QueryAT, the reply lines are thrown away; only the OK or error outcome
            // matters.
            if (!SendAT("AT+" + key, ref response, ref msg))
                return false;
            msg = key + " OK";
            return true;
        }
        #endregion
    }
}
