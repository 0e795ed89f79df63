using System;
using System.Windows.Forms;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Service;
using Newtonsoft.Json.Linq;

namespace FuncTestTools
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 一键测试
        /// </summary>
        private bool OnekeyTest(ref string msg)
        {
            bool result;

            // The WiFi refresh and AT unlock stage runs only when the combined workstation flag is
            // set; otherwise the method goes straight to the functional test.
            if (Global.combinedworkstation.chkWifiStatus_After_Onekey_W)
            {
                try
                {
                    // A false result from SetWifiFastWay is only reported and the test continues,
                    // but an exception returns false at once, before any database record or mode
                    // change.
                    if (!service.SetWifiFastWay(ref msg))
                    {
                        AddToList("WIFI刷新失败，请确认项目是否支持WIFI刷新功能。");
                    }
                }
                catch (Exception ex_wifi)
                {
                    Global.logger.Log(NLog.LogLevel.Info, "WIFI刷新异常:" + ex_wifi.Message + "\r\n" + ex_wifi.ToString() + "\r\n" + ex_wifi.StackTrace);
                    AddToList("WIFI刷新异常:" + ex_wifi.StackTrace);
                    return false;
                }

                if (Global.platformType == Notion.ProductionTools.Components.PlatformType.高通ENCLBT移动M7)
                {
                    // The AT unlock check needs the last scanned IMEI; with an empty IMEI this
                    // step is skipped.
                    if (!string.IsNullOrEmpty(last_imei))
                    {
                        // Auth data is loaded lazily on first use and then kept in Global for
                        // later calls.
                        if (Global.auth == null)
                            Global.auth = Global.GetAuth();

                        // The 16-character unlock password is derived from the IMEI together with
                        // the front and back parts held in the auth data.
                        string pwd = Global.PasswordByIMEI(last_imei, AllEnum.PasswordBit.Sixteen, Global.auth.ATUnlock16front, Global.auth.ATUnlock16back);
                        if (!service.CheckATValid(pwd, ref msg))
                        {
                            // If the IMEI-based password is rejected, the check is retried with
                            // the unlock command from the app config.
                            CheckATValid(Global.appConfig.ATCmdUnLock);
                        }
                        else
                        {
                            at_unlock = true;
                            AddToList(msg, AllEnum.MsgType.成功);
                        }
                    }
                }
            }

            bool onekeyflag;
            onekeyflag = OnekeyFuncTest(ref msg);//msg是错误描述显示的
            if (onekeyflag)
            {
                AddToList("一键测试成功.", AllEnum.MsgType.成功);

            }
            else
            {
                // On failure the device is put into non-product mode, the result is recorded, and
                // the PASS/FAIL state and count are not updated.
                AddToList("一键测试失败.");
                string modeMsg = "";
                if (!service.SetNonProductMode(ref modeMsg))
                {
                    AddToList(modeMsg);
                }
                RecordToDB(onekeyflag);
                return false;
            }
            // Only reached on success, so this always sets PASS.
            m_onekeyteststate = onekeyflag ? "PASS" : "FAIL";
            SaveCount();

            if (Global.oneKeyRead.Changeinter)
            {
                if (this.SetNetworkport(ref msg))
                {
                    AddToList("设备已切换到网口模式", AllEnum.MsgType.成功);
                }
                else
                {
                    AddToList("设备切换网口模式失败");
                    // The functional test passed, so the record written here carries true even
                    // though the method returns false.
                    RecordToDB(onekeyflag);
                    return false;
                }
            }
            RecordToDB(onekeyflag);
            txtScan.Focus();
            result = onekeyflag;
            return result;
        }
    }
}
