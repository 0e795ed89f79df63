/*
 * Read-side operations of the main form. Each button goes through FuncCall to a Read* method, and
 * most of these go through ReadItem. ReadItem calls a service reader, shows the value in its box,
 * and checks it against the expected value from Global.compareItem. Version reads fill two boxes
 * and check the version, then the time, through CheckVersion. OnekeyRead runs the items selected
 * in Global.oneKeyRead in a fixed order. The write side reuses these methods to read values back.
 */
using System;
using System.Windows.Forms;
using Notion.ProductionTools;
using WriteNumberTools.Class;

namespace WriteNumberTools
{
    public partial class FrmMain
    {
        /// <summary>
        /// Matches the service's single-value readers (ref value, ref msg), so method groups such
        /// as service.ReadSN can be passed directly.
        /// </summary>
        private delegate bool ReadDelegate(ref string value, ref string msg);

        #region 读号

        private void Button_readpcbasn_Click(object sender, EventArgs e)
        {
            FuncCall(button_readpcbasn, ReadPCBASN);
        }

        private void Button_readsn_Click(object sender, EventArgs e)
        {
            FuncCall(button_readsn, ReadSN);
        }

        private void Button_readimei_Click(object sender, EventArgs e)
        {
            FuncCall(button_readimei, ReadIMEI);
        }

        private void Button_readmac_Click(object sender, EventArgs e)
        {
            FuncCall(button_readmac, ReadMAC);
        }

        private void Button_readwifimac_Click(object sender, EventArgs e)
        {
            FuncCall(button_readwifimac, ReadWIFIMAC);
        }

        private void Button_read5gwifimac_Click(object sender, EventArgs e)
        {
            FuncCall(button_read5gwifimac, Read5GWIFIMAC);
        }

        private void BtnReadBrlanIP_Click(object sender, EventArgs e)
        {
            FuncCall(BtnReadBrlanIP, ReadBrLanIP);
        }

        private void BtnRVCardID_Click(object sender, EventArgs e)
        {
            FuncCall(btnRVCardID, ReadVCardID);
        }

        private void Button_readver_Click(object sender, EventArgs e)
        {
            FuncCall(button_readver, ReadCPVer);
        }

        private void BtnReadVerInternal_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadVerInternal, ReadCPVerOwn);
        }

        private void Button_readapver_Click(object sender, EventArgs e)
        {
            FuncCall(button_readapver, ReadAPVer);
        }

        private void Button_readapverOwn_Click(object sender, EventArgs e)
        {
            FuncCall(button_readapverOwn, ReadAPVerOwn);
        }

        private void Button_onekeyread_Click(object sender, EventArgs e)
        {
            FuncCall(button_onekeyread, OnekeyRead);
        }

        /// <summary>
        /// 一键读取: 读 R_*_Onekey 选中的各项, 与比对项比较
        /// </summary>
        private bool OnekeyRead(ref string msg)
        {
            OneKeyRead items = Global.oneKeyRead;
            bool result = true;
            // &= does not short-circuit, so every selected item is read even after a failure, and
            // any single failure makes the total FAIL. For example, if PCBASN fails and SN passes,
            // the result is false and both outcomes are listed. msg is shared and ends up holding
            // the last item's message.
            if (items.pcbasn) result &= ReadPCBASN(ref msg);
            if (items.sn) result &= ReadSN(ref msg);
            if (items.imei) result &= ReadIMEI(ref msg);
            if (items.wifimac) result &= ReadWIFIMAC(ref msg);
            if (items.g5wifimac) result &= Read5GWIFIMAC(ref msg);
            if (items.CheckBrLanIP_Onekey) result &= ReadBrLanIP(ref msg);
            if (items.VCardID) result &= ReadVCardID(ref msg);
            if (items.CpVer) result &= ReadCPVer(ref msg);
            if (items.ReadCPVerOwn) result &= ReadCPVerOwn(ref msg);
            if (items.ApVer) result &= ReadAPVer(ref msg);
            if (items.ReadAPVerOwn) result &= ReadAPVerOwn(ref msg);
            AddToList("One-key read " + (result ? "PASS." : "FAIL."), result ? AllEnum.MsgType.Pass : AllEnum.MsgType.Fail);
            return result;
        }

        /// <summary>
        /// 读 PCBASN 到 textBox_readpcbasn, 与 CheckPCBASN 比对
        /// </summary>
        private bool ReadPCBASN(ref string msg)
        {
            return ReadItem("PCBASN", service.ReadPCBASN, textBox_readpcbasn, Global.compareItem.CheckPCBASN, ref msg);
        }

        private bool ReadSN(ref string msg)
        {
            return ReadItem("SN", service.ReadSN, textBox_readsn, Global.compareItem.CheckSN, ref msg);
        }

        private bool ReadIMEI(ref string msg)
        {
            return ReadItem("IMEI", service.ReadIMEI, textBox_readimei, Global.compareItem.CheckIMEI, ref msg);
        }

        private bool ReadMAC(ref string msg)
        {
            // The LanMAC setting only changes the label. An empty expected value means the MAC is
            // shown but never compared here.
            return ReadItem("YES".Equals(Global.appConfig.LanMAC) ? "LanMAC" : "MAC", service.ReadMAC, textBox_readmac, "", ref msg);
        }

        private bool ReadWIFIMAC(ref string msg)
        {
            return ReadItem("WIFI MAC", service.ReadWIFIMAC, textBox_readwifimac, Global.compareItem.CheckWifiMAC, ref msg);
        }

        private bool Read5GWIFIMAC(ref string msg)
        {
            return ReadItem("5G WIFI MAC", service.Read5GWIFIMAC, textBox_read5gwifimac, Global.compareItem.Check5GWifiMac, ref msg);
        }

        private bool ReadBrLanIP(ref string msg)
        {
            // br-lan IP and VCardID have no compare setting, so they pass whenever the read
            // succeeds.
            return ReadItem("br-lan IP", service.ReadBrLanIP, txtBrlanIPR, "", ref msg);
        }

        private bool ReadVCardID(ref string msg)
        {
            return ReadItem("VCardID", service.ReadVCARDID, txtRVCardID, "", ref msg);
        }

        /// <summary>
        /// CP 版本与时间, 与 CheckVer / CheckVerTime 比对
        /// </summary>
        private bool ReadCPVer(ref string msg)
        {
            string ver = "", time = "";
            if (!service.ReadCPVer(ref ver, ref time, ref msg))
            {
                return Result(false, msg);
            }
            textBox_readver.Text = ver;
            textBox_readvertime.Text = time;
            // The boxes are filled before the compare, so a mismatching value still stays visible.
            return CheckVersion("CP", ver, time, Global.compareItem.CheckCPVer, Global.compareItem.CheckCPVerTime, ref msg);
        }

        /// <summary>
        /// 内部 CP 版本与时间, 与 CheckVerOwn / CheckVerTimeOwn 比对
        /// </summary>
        private bool ReadCPVerOwn(ref string msg)
        {
            string ver = "", time = "";
            if (!service.ReadVerInternal(ref ver, ref time, ref msg))
            {
                return Result(false, msg);
            }
            textBox_readverOwn.Text = ver;
            textBox_readverTimeOwn.Text = time;
            return CheckVersion("CP internal", ver, time, Global.compareItem.CheckCPVerOwn, Global.compareItem.CheckCPVerTimeOwn, ref msg);
        }

        /// <summary>
        /// AP 版本与时间, 与 CheckAPVer / CheckAPVerTime 比对
        /// </summary>
        private bool ReadAPVer(ref string msg)
        {
            string ver = "", time = "", verOwn = "", timeOwn = "";
            // This service call returns both the public and the internal AP version and time. This
            // method uses only the first pair, and ReadAPVerOwn uses the second.
            if (!service.ReadAPVer(ref ver, ref time, ref verOwn, ref timeOwn, ref msg))
            {
                return Result(false, msg);
            }
            textBox_readapver.Text = ver;
            textBox_readapverTime.Text = time;
            return CheckVersion("AP", ver, time, Global.compareItem.CheckAPVer, Global.compareItem.CheckAPVerTime, ref msg);
        }

        /// <summary>
        /// 内部 AP 版本与时间, 与 CheckAPVerOwn / CheckAPVerTimeOwn 比对
        /// </summary>
        private bool ReadAPVerOwn(ref string msg)
        {
            string ver = "", time = "", verOwn = "", timeOwn = "";
            if (!service.ReadAPVer(ref ver, ref time, ref verOwn, ref timeOwn, ref msg))
            {
                return Result(false, msg);
            }
            textBox_readapverOwn.Text = verOwn;
            textBox_readapverTimeOwn.Text = timeOwn;
            return CheckVersion("AP internal", verOwn, timeOwn, Global.compareItem.CheckAPVerOwn, Global.compareItem.CheckAPVerTimeOwn, ref msg);
        }

        private bool CheckVersion(string name, string ver, string time, string checkVer, string checkTime, ref string msg)
        {
            // The version is compared before the time. A version mismatch reports and returns
            // without checking the time.
            if (!Ext.CheckValue(name + " version", ver, checkVer, ref msg))
            {
                return Result(false, msg);
            }
            if (!Ext.CheckValue(name + " time", time, checkTime, ref msg))
            {
                return Result(false, msg);
            }
            // The summary line is logged, but msg keeps the last CheckValue message (the time
            // line).
            return Result(true, name + " version: " + ver + "  " + time);
        }

        /// <summary>
        /// 读一项到 box, 与期望值 (为空时不比对) 比较
        /// </summary>
        private bool ReadItem(string name, ReadDelegate read, TextBox box, string expected, ref string msg)
        {
            string value = "";
            if (!read(ref value, ref msg))
            {
                // The box is blanked on failure so no stale value from an earlier unit is left.
                // ReadBack compares this text, so a failed read can never match a written value.
                box.Text = "";
                return Result(false, msg);
            }
            box.Text = value;
            // Arguments are evaluated left to right, so CheckValue has already updated msg before
            // Result logs it.
            return Result(Ext.CheckValue(name, value, expected, ref msg), msg);
        }
        #endregion
    }
}
