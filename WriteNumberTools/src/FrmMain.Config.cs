/*
 * Loads the tool's settings from SystemConfig into shared configuration objects and then reflects
 * them on the main form. GetConfig fills sshConfig, appConfig, writeNumCfg, singleRead,
 * singleWrite, oneKeyRead, autoClear and compareItem, one key at a time. For P500 platforms it may
 * instead start a background thread that derives the web UI password. ShowConfig reads those same
 * objects to set labels, texts and button states, and calls ShowSingle and ShowConfigText. It also
 * overrides SDIO3 and SMT_W_IMEI, so GetConfig must run before ShowConfig or those overrides are
 * lost.
 */
using Newtonsoft.Json;
using NLog;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using System;
using System.Data.Common;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WriteNumberTools.Class;
using static Notion.ProductionTools.Global;
using static Notion.ProductionTools.GlobalDynamic;
using static WriteNumberTools.Class.Ext;
using static WriteNumberTools.Global;

namespace WriteNumberTools
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each setting is read with a key and a default. Keys that hold switches are turned into
        /// booleans by comparing with "YES", which is case-sensitive, so "yes" or "Yes" reads as
        /// false.
        /// </summary>
        private void GetConfig()
        {
            sshConfig.Gateway = SystemConfig.GetConfigData("sshGateway", string.Empty, true);
            sshConfig.ModuleGateway = SystemConfig.GetConfigData("ModuleGateway", string.Empty, true);
            sshConfig.UserName = SystemConfig.GetConfigData("sshUserName", string.Empty, true);
            sshConfig.Password = SystemConfig.GetConfigData("sshPassword", string.Empty, true);
            // Convert.ToInt32 on a string throws FormatException for anything that is not a whole
            // number, an empty string included, so sshPort must be present and numeric or
            // GetConfig stops here.
            sshConfig.port = Convert.ToInt32(SystemConfig.GetConfigData("sshPort", string.Empty, true));
            // Casting an int to an enum does not check that it is a defined member, so any number
            // stored under wifiMode is accepted as is; the default 0 maps to the enum's zero
            // value.
            sshConfig.wifiMode = (AllEnum.WIFIModeType)SystemConfig.GetConfigData("wifiMode", 0);
            appConfig.WebUIpwd = SystemConfig.GetConfigData("WebUIpwd", string.Empty, true);
            appConfig.CountFail = SystemConfig.GetConfigData("CountFail", 0);
            appConfig.CountSuccess = SystemConfig.GetConfigData("CountSuccess", 0);
            appConfig.BandConfirmation = SystemConfig.GetConfigData("BandConfirmation", string.Empty, true);
            appConfig.checkSlic = SystemConfig.GetConfigData("checkSlic", string.Empty, true);
            appConfig.P50NewRule = SystemConfig.GetConfigData("P50NewRule", "", true);
            appConfig.WifiTranscode = SystemConfig.GetConfigData("WifiTranscode", "", true);
            // The key is spelled "checkRiccid" while the field is checkRICCID; the configuration
            // file must use the key as written here.
            appConfig.checkRICCID = SystemConfig.GetConfigData("checkRiccid", "", true);
            appConfig.VoicePrompt = SystemConfig.GetConfigData("VoicePrompt", string.Empty, true);
            appConfig.ATCmdUnLock = SystemConfig.GetConfigData("ATCmdUnLock", string.Empty, true);
            appConfig.FlashBP = SystemConfig.GetConfigData("FlashBP", string.Empty, true);
            appConfig.useMDB = SystemConfig.GetConfigData("useMDB", string.Empty, true);
            // MDBVersion defaults to 1, not 0, and is cast to AllEnum.MDBType without range
            // checking.
            appConfig.DBVerForRead = (AllEnum.MDBType)SystemConfig.GetConfigData("MDBVersion", 1);
            appConfig.MDBPassword = SystemConfig.GetConfigData("MDBPassword", string.Empty, true);
            appConfig.check_asrflag = SystemConfig.GetConfigData("check_asrflag", string.Empty, true);
            appConfig.cksum_value = SystemConfig.GetConfigData("cksum_value", string.Empty, true);
            appConfig.LanMAC = SystemConfig.GetConfigData("LanMAC", string.Empty, true);
            // When MACSplit is not set, ":" is used as the default separator.
            appConfig.MACSplit = SystemConfig.GetConfigData("MACSplit", ":", true);
            appConfig.DbNameForRead = SystemConfig.GetConfigData("Read_DB_fileName", string.Empty, true);
            appConfig.TableNameForRead = SystemConfig.GetConfigData("Read_DB_tableName", string.Empty, true);
            // DialogTips becomes true only for the exact text "YES"; a missing key yields the
            // empty default and therefore false.
            appConfig.DialogTips = "YES".Equals(SystemConfig.GetConfigData("DialogTips", string.Empty, true));
            // The value is read from the key DialogTipsWaitTime as an int with default 1, unlike
            // the COM and SSH wait times below, which stay strings.
            appConfig.PromptrepeatWaitTime = SystemConfig.GetConfigData("DialogTipsWaitTime", 1);
            // COMWaitTime, SSHWaitTime and ResetWaitTime are kept as strings with defaults "1",
            // "1" and "0", so any conversion to a number happens wherever they are used.
            appConfig.COMWaitTime = SystemConfig.GetConfigData("COMWaitTime", "1", true);
            appConfig.SSHWaitTime = SystemConfig.GetConfigData("SSHWaitTime", "1", true);
            appConfig.KingKey = SystemConfig.GetConfigData("KingKey", "", true);
            appConfig.CPEKingKey = SystemConfig.GetConfigData("CPEKingKey", "", true);
            appConfig.GetIMEI = SystemConfig.GetConfigData("GetIMEI", "", true);
            appConfig.ResetWaitTime = SystemConfig.GetConfigData("ResetWaitTime", "0", true);
            appConfig.OpenWrt = SystemConfig.GetConfigData("OpenWrt", "", true);
            // The field CPECloseSSH is filled from the key "CPEOpenSSH"; ShowConfig later uses it
            // to enable the three SSH buttons.
            appConfig.CPECloseSSH = SystemConfig.GetConfigData("CPEOpenSSH", "", true);
            appConfig.https = SystemConfig.GetConfigData("https", "", true);
            appConfig.P28BRARANIX = SystemConfig.GetConfigData("P28BRARANIX", "", true);
            appConfig.WebUIUser = SystemConfig.GetConfigData("WebUIUser", "", true);
            // pbkdf2 is true only when the key holds exactly "YES".
            appConfig.pbkdf2 = "YES".Equals(SystemConfig.GetConfigData("pbkdf2", "", true));
            // Only the two P500 platforms, with WebUIpwd equal to "YES" and swltch1 false, take
            // the thread branch; every other case reads the password straight from the
            // WebUIPassWord key.
            if ((platformType == PlatformType.P500_Qualcomm || platformType == PlatformType.P500_MTK) && appConfig.WebUIpwd.Equals("YES") && !swltch1) 
            {
                // GetConfig does not wait for this thread, so the rest of the settings load and
                // ShowConfig can run while GetWebUIPassWordFromIMEI is still working.
                Thread thread1 = new Thread(() =>
                {
                    GetWebUIPassWordFromIMEI("");
                });
                // As a background thread it does not keep the process running when the form
                // closes.
                thread1.IsBackground = true;
                thread1.Start();
            }
            else 
            {
                // In this branch the password comes from configuration with an empty default.
                appConfig.WebUIPassWord = SystemConfig.GetConfigData("WebUIPassWord", "", true);
            }
            appConfig.chkIMEIResource = SystemConfig.GetConfigData("chkIMEIResource", string.Empty, true);
            appConfig.SDIO3 = SystemConfig.GetConfigData("SDIO3", "", true);
            appConfig.IMEI14 = SystemConfig.GetConfigData("IMEI14", "", true);
            writeNumCfg.SN_Length = SystemConfig.GetConfigData("SN_Length", string.Empty, true);
            writeNumCfg.SMT_Onekey = "YES".Equals(SystemConfig.GetConfigData("SMT_Onekey", string.Empty, true));
            writeNumCfg.W_SN_after_PCBASN = "YES".Equals(SystemConfig.GetConfigData("W_SN_after_PCBASN", string.Empty, true));
            writeNumCfg.W_MAC_after_PCBASN = "YES".Equals(SystemConfig.GetConfigData("W_MAC_after_PCBASN", string.Empty, true));
            writeNumCfg.W_WIFIMAC_after_PCBASN = "YES".Equals(SystemConfig.GetConfigData("W_WIFIMAC_after_PCBASN", string.Empty, true));
            writeNumCfg.W_MAC_after_SN = "YES".Equals(SystemConfig.GetConfigData("W_MAC_after_SN", string.Empty, true));
            writeNumCfg.SMT_W_IMEI = "YES".Equals(SystemConfig.GetConfigData("SMT_W_IMEI", string.Empty, true));
            writeNumCfg.SMT_W_PCBASN = "YES".Equals(SystemConfig.GetConfigData("SMT_W_PCBASN", string.Empty, true));
            writeNumCfg.defaut_mac_prefix = SystemConfig.GetConfigData("defaut_mac_prefix", string.Empty, true);
            writeNumCfg.ACCESS_Onekey = "YES".Equals(SystemConfig.GetConfigData("ACCESS_Onekey", string.Empty, true));
            writeNumCfg.W_WIFIMAC_FromDB_After_W_IMEI = "YES".Equals(SystemConfig.GetConfigData("W_WIFIMAC_FromDB_After_W_IMEI", string.Empty, true));
            writeNumCfg.W_MAC_FromDB_After_W_IMEI = "YES".Equals(SystemConfig.GetConfigData("W_MAC_FromDB_After_W_IMEI", string.Empty, true));
            writeNumCfg.W_SN_FromDB_After_W_IMEI = "YES".Equals(SystemConfig.GetConfigData("W_SN_FromDB_After_W_IMEI", string.Empty, true));
            writeNumCfg.W_brlanIP_FromDB_After_W_IMEI = "YES".Equals(SystemConfig.GetConfigData("W_brlanIP_FromDB_After_W_IMEI", string.Empty, true));
            writeNumCfg.R_PCBASN_Before_W_IMEI = "YES".Equals(SystemConfig.GetConfigData("R_PCBASN_Before_W_IMEI", string.Empty, true));
            writeNumCfg.W_PCBASN_After_W_SN = "YES".Equals(SystemConfig.GetConfigData("W_PCBASN_After_W_SN", string.Empty, true));
            // The field only_Write_MTK_MAC is read from the key "OnlyTestMTK", not from a key
            // named after the field.
            writeNumCfg.only_Write_MTK_MAC = "YES".Equals(SystemConfig.GetConfigData("OnlyTestMTK", string.Empty, true));
            writeNumCfg.CalibrateAfterOnekeyW = "YES".Equals(SystemConfig.GetConfigData("CalibrateAfterOnekeyW", string.Empty, true));
            writeNumCfg.Check_CpVer_Before_Onekey_W = "YES".Equals(SystemConfig.GetConfigData("Check_CpVer_Before_Onekey_W", string.Empty, true));
            writeNumCfg.Check_ApVer_Before_Onekey_W = "YES".Equals(SystemConfig.GetConfigData("Check_ApVer_Before_Onekey_W", string.Empty, true));
            writeNumCfg.ReadIMEI_Before_Onekey_W = "YES".Equals(SystemConfig.GetConfigData("ReadIMEI_Before_Onekey_W", string.Empty, true));
            writeNumCfg.Restart_After_Onekey_W = "YES".Equals(SystemConfig.GetConfigData("Restart_After_Onekey_W", string.Empty, true));
            writeNumCfg.Reset_After_Onekey_W = "YES".Equals(SystemConfig.GetConfigData("Reset_After_Onekey_W", string.Empty, true));
            writeNumCfg.PROD1_After_Onekey_W = "YES".Equals(SystemConfig.GetConfigData("PROD1_After_Onekey_W", string.Empty, true));
            writeNumCfg.PROD0_After_Onekey_W = "YES".Equals(SystemConfig.GetConfigData("PROD0_After_Onekey_W", string.Empty, true));
            // CosurFocus defaults to "IMEI" and ClearUI to a single space, not an empty string.
            writeNumCfg.CosurFocus = SystemConfig.GetConfigData("CosurFocus", "IMEI", true);
            writeNumCfg.ClearUI = SystemConfig.GetConfigData("ClearUI", " ", true);
            writeNumCfg.OnlyWIMEI14 = SystemConfig.GetConfigData("OnlyWIMEI14", "", true);
            singleRead.pcbasn = "YES".Equals(SystemConfig.GetConfigData("R_PCBASN_Single", string.Empty, true));
            singleRead.sn = "YES".Equals(SystemConfig.GetConfigData("R_SN_Single", string.Empty, true));
            singleRead.imei = "YES".Equals(SystemConfig.GetConfigData("R_IMEI_Single", string.Empty, true));
            singleRead.wifimac = "YES".Equals(SystemConfig.GetConfigData("R_WIFIMAC_Single", string.Empty, true));
            singleRead.g5wifimac = "YES".Equals(SystemConfig.GetConfigData("R_5GWIFIMAC_Single", string.Empty, true));
            singleRead.cpver = "YES".Equals(SystemConfig.GetConfigData("R_VER_Single", string.Empty, true));
            singleRead.apver = "YES".Equals(SystemConfig.GetConfigData("R_APVER_Single", string.Empty, true));
            singleRead.onekey_Single = "YES".Equals(SystemConfig.GetConfigData("R_onekey_Single", string.Empty, true));
            singleRead.Production_Single = "YES".Equals(SystemConfig.GetConfigData("Production_Single", string.Empty, true));
            singleRead.NonProduction_Single = "YES".Equals(SystemConfig.GetConfigData("NonProduction_Single", string.Empty, true));
            singleRead.R_Mode_Single = "YES".Equals(SystemConfig.GetConfigData("R_Mode_Single", string.Empty, true));
            singleWrite.pcbasn = "YES".Equals(SystemConfig.GetConfigData("W_PCBASN_Single", string.Empty, true));
            singleWrite.sn = "YES".Equals(SystemConfig.GetConfigData("W_SN_Single", string.Empty, true));
            singleWrite.imei = "YES".Equals(SystemConfig.GetConfigData("W_IMEI_Single", string.Empty, true));
            singleWrite.wifimac = "YES".Equals(SystemConfig.GetConfigData("W_WIFIMAC_Single", string.Empty, true));
            singleWrite.wifimac_fast = "YES".Equals(SystemConfig.GetConfigData("W_WIFIMAC_Fast_Single", string.Empty, true));
            singleWrite.g5wifimac = "YES".Equals(SystemConfig.GetConfigData("W_5GWIFIMAC_Single", string.Empty, true));
            singleWrite.onekey_Single = "YES".Equals(SystemConfig.GetConfigData("W_onekey_Single", string.Empty, true));
            singleWrite.wifimac_2gmrd = "YES".Equals(SystemConfig.GetConfigData("W_WIFIMAC_2G_Single", string.Empty, true));
            singleWrite.wifimac_5gmrd = "YES".Equals(SystemConfig.GetConfigData("W_WIFIMAC_5G_Single", string.Empty, true));
            oneKeyRead.VCardID = "YES".Equals(SystemConfig.GetConfigData("R_VCardID_Onekey", string.Empty, true));
            oneKeyRead.pcbasn = "YES".Equals(SystemConfig.GetConfigData("R_PCBASN_Onekey", string.Empty, true));
            oneKeyRead.sn = "YES".Equals(SystemConfig.GetConfigData("R_SN_Onekey", string.Empty, true));
            oneKeyRead.imei = "YES".Equals(SystemConfig.GetConfigData("R_IMEI_Onekey", string.Empty, true));
            oneKeyRead.CheckBrLanIP_Onekey = "YES".Equals(SystemConfig.GetConfigData("R_BrLanIP_Onekey", string.Empty, true));
            oneKeyRead.wifimac = "YES".Equals(SystemConfig.GetConfigData("R_WIFIMAC_Onekey", string.Empty, true));
            oneKeyRead.g5wifimac = "YES".Equals(SystemConfig.GetConfigData("R_5GWIFIMAC_Onekey", string.Empty, true));
            oneKeyRead.CpVer = "YES".Equals(SystemConfig.GetConfigData("R_VER_Onekey", string.Empty, true));
            oneKeyRead.ApVer = "YES".Equals(SystemConfig.GetConfigData("R_APVER_Onekey", string.Empty, true));
            oneKeyRead.ReadCPVerOwn = "YES".Equals(SystemConfig.GetConfigData("ReadCPVerOwn", string.Empty, true));
            oneKeyRead.ReadAPVerOwn = "YES".Equals(SystemConfig.GetConfigData("ReadAPVerOwn", string.Empty, true));
            autoClear.pcbasn = "YES".Equals(SystemConfig.GetConfigData("Autoclear_pcbasn", string.Empty, true));
            autoClear.imei = "YES".Equals(SystemConfig.GetConfigData("Autoclear_imei", string.Empty, true));
            autoClear.sn = "YES".Equals(SystemConfig.GetConfigData("Autoclear_sn", string.Empty, true));
            autoClear.brlanIP = "YES".Equals(SystemConfig.GetConfigData("Autoclear_brlanIP", string.Empty, true));
            autoClear.wifimac = "YES".Equals(SystemConfig.GetConfigData("Autoclear_wifimac", string.Empty, true));
            autoClear.g5wifimac = "YES".Equals(SystemConfig.GetConfigData("Autoclear_g5wifimac", string.Empty, true));
            compareItem.CheckAPVer = SystemConfig.GetConfigData("CheckAPVer", string.Empty, true);
            compareItem.CheckAPVerTime = SystemConfig.GetConfigData("CheckAPVerTime", string.Empty, true);
            // The CP version fields use the keys "CheckVer", "CheckVerTime", "CheckVerOwn" and
            // "CheckVerTimeOwn", without "CP" in the name, while the AP ones do include "AP".
            compareItem.CheckCPVer = SystemConfig.GetConfigData("CheckVer", string.Empty, true);
            compareItem.CheckCPVerTime = SystemConfig.GetConfigData("CheckVerTime", string.Empty, true);
            compareItem.CheckAPVerOwn = SystemConfig.GetConfigData("CheckAPVerOwn", string.Empty, true);
            compareItem.CheckAPVerTimeOwn = SystemConfig.GetConfigData("CheckAPVerTimeOwn", string.Empty, true);
            compareItem.CheckCPVerOwn = SystemConfig.GetConfigData("CheckVerOwn", string.Empty, true);
            compareItem.CheckCPVerTimeOwn = SystemConfig.GetConfigData("CheckVerTimeOwn", string.Empty, true);
            compareItem.CheckPCBASN = SystemConfig.GetConfigData("CheckPCBASN", string.Empty, true);
            compareItem.CheckSN = SystemConfig.GetConfigData("CheckSN", string.Empty, true);
            compareItem.CheckIMEI = SystemConfig.GetConfigData("CheckIMEI", string.Empty, true);
            compareItem.CheckWifiMAC = SystemConfig.GetConfigData("CheckWIFIMAC", string.Empty, true);
            compareItem.Check5GWifiMac = SystemConfig.GetConfigData("Check5GWIFIMAC", string.Empty, true);
            compareItem.CheckBand = SystemConfig.GetConfigData("CheckBand", string.Empty, true);
            compareItem.CheckBandLte = SystemConfig.GetConfigData("CheckBandLte", string.Empty, true);
            // The warning is added once per GetConfig call, whenever the fast WiFi MAC
            // single-write mode is switched on.
            if (singleWrite.wifimac_fast) 
            {
                AddToList("使用快速写wifimac模式,仅限于P25项目!", AllEnum.MsgType.Warning);
            }
        }

        /// <summary>
        /// Shows the loaded configuration on the form; the first block runs through Invoke, and the
        /// calls after it set status labels, buttons and a few final overrides.
        /// </summary>
        private void ShowConfig()
        {
            // Invoke runs the block on the form's UI thread and blocks the caller until it
            // finishes, so ShowConfig can be called from a worker thread for this part.
            Invoke(new EventHandler((object e, EventArgs s) => {
                lblAPGateway.Text = "";
                lblAltairGateway.Text = "";
                // ACCESS is tested before SMT here, so when both flags are set the text shows
                // "ACCESS".
                if (writeNumCfg.ACCESS_Onekey)
                {
                    this.txtWriteType.Text = "ACCESS";
                }
                else if (writeNumCfg.SMT_Onekey)
                {
                    this.txtWriteType.Text = "SMT";
                }
                else 
                {
                    this.txtWriteType.Text = "Unknown";
                }
                // USBInsert picks "AT" when true and "SSH" otherwise.
                txtSSHVer.Text = USBInsert ? "AT" : "SSH";
                // Only the substring "Type" is removed from the enum name; a name without it, such
                // as P500_Qualcomm, is shown unchanged.
                this.txtPlat.Text = platformType.ToString().Replace("Type", "");
                // This expression tests SMT before ACCESS, the opposite order to the text above,
                // so with both flags set writeType becomes SMT while the text reads "ACCESS".
                writeType = writeNumCfg.SMT_Onekey ? WriteType.SMT : writeNumCfg.ACCESS_Onekey ? WriteType.ACCESS : WriteType.UNKNOWN;

                lblPlat.Text = language.wnLan.platForm;
                // Text is set before Location because the position uses the label's current Width;
                // with txtPlat.Left 200 and a 60-pixel label, the label lands at X 136, 4 pixels
                // left of the box and 2 pixels lower.
                lblPlat.Location = new Point(txtPlat.Left - lblPlat.Width - 4, txtPlat.Top + 2);
                lblVersion.Text = language.wnLan.Version;
                lblVersion.Location = new Point(txtSSHVer.Left - lblVersion.Width - 4, txtSSHVer.Top + 2);

                // The prefix depends on languageType; the English forms carry a trailing space so
                // that "Write " plus "MAC" reads "Write MAC".
                string writeChar= languageType == AllEnum.LanguageType.Chinese ? "写" : "Write ";
                string readChar = languageType == AllEnum.LanguageType.Chinese ? "读" : "Read ";
                // Only the exact value "YES" switches the MAC labels and buttons to LanMAC;
                // anything else, including empty, keeps plain MAC.
                if ("YES".Equals(appConfig.LanMAC))
                {
                    label13.Text = "LanMAC:";
                    label7.Text = "LanMAC:";
                    button_writemac.Text = writeChar + "LanMAC";
                    button_readmac.Text = readChar + "LanMAC";
                }
                else
                {
                    label13.Text = "MAC:";
                    label7.Text = "MAC:";
                    button_writemac.Text = writeChar + "MAC";
                    button_readmac.Text = readChar + "MAC";
                }
                // The labels are right-aligned to the right edges of label15 and label9 with a
                // 5-pixel gap, so they must be moved after their new text is set; with
                // label15.Right 120 and a 50-pixel label, X is 65.
                label13.Location = new Point(label15.Right - label13.Width - 5, textBox_writemac.Top + 5);
                label7.Location = new Point(label9.Right - label7.Width - 5, textBox_readmac.Top + 5);

                button_readmode.Enabled = singleRead.R_Mode_Single;
                button_noproductmode.Enabled = singleRead.NonProduction_Single;
                button_productmode.Enabled = singleRead.Production_Single;
            }));  

            // These status updates run outside the Invoke block above.
            ShowStatus("端口:" + serialsConfig.portName + "    ", lblStatusCom);
            // The check is a case-sensitive substring match on the enum name; a platform name
            // holding both "MTK" and "Altair" would show both gateways.
            if (-1 != platformType.ToString().IndexOf("MTK"))
            {
                ShowStatus("AP:" + sshConfig.Gateway + "    ", lblAPGateway);
            }
            if (-1 != platformType.ToString().IndexOf("Altair"))
            {
                ShowStatus("ModuleGateway:" + sshConfig.ModuleGateway + "    ", lblAltairGateway);
            }

            ShowSingle();
            ShowConfigText();
            // Trim lets " YES " count as YES; the one flag enables or disables all three SSH
            // buttons together.
            bool enable = "YES".Equals(appConfig.CPECloseSSH.Trim());
            btnCheckSSH.Enabled = enable;
            btnCloseSSH.Enabled = enable;
            btnOpenSSH.Enabled = enable;
            // Every platform other than P500_Qualcomm has SDIO3 cleared here, overriding whatever
            // GetConfig read; a later GetConfig call restores the configured value until
            // ShowConfig runs again.
            if (!(platformType == PlatformType.P500_Qualcomm))
            {
                appConfig.SDIO3 = "";
            }

            // SMT_W_IMEI stays true only in joint test mode; outside it this resets the value
            // GetConfig loaded.
            if (!jointConfig.JointTestMode)
            {
                writeNumCfg.SMT_W_IMEI = false;
            }
        }

        /// <summary>
        /// Copies the configured CP and AP version checks and the onekey before and after switches
        /// into their text boxes, showing each boolean as "YES" or "NO".
        /// </summary>
        private void ShowConfigText()
        {
            txt_checkno_cpver.Text = compareItem.CheckCPVer;
            txtCheckCPVertime.Text = compareItem.CheckCPVerTime;
            txtCheckApver.Text = compareItem.CheckAPVer;

            txtReadCpveronekey.Text = writeNumCfg.Check_CpVer_Before_Onekey_W ? "YES" : "NO";
            txtReadApveronekey.Text = writeNumCfg.Check_ApVer_Before_Onekey_W ? "YES" : "NO";
            txtRestartAP.Text = writeNumCfg.Restart_After_Onekey_W ? "YES" : "NO";
            txtResetAP.Text = writeNumCfg.Reset_After_Onekey_W ? "YES" : "NO";
        }

        /// <summary>
        /// Enables each single read or write button from its matching flag, so a button whose flag
        /// is false stays disabled.
        /// </summary>
        private void ShowSingle()
        {
            button_readpcbasn.Enabled = singleRead.pcbasn;
            button_readsn.Enabled = singleRead.sn;
            button_readwifimac.Enabled = singleRead.wifimac;
            button_read5gwifimac.Enabled = singleRead.g5wifimac;
            button_readimei.Enabled = singleRead.imei;
            button_onekeyread.Enabled = singleRead.onekey_Single;
            button_readver.Enabled = singleRead.cpver;
            button_readapver.Enabled = singleRead.apver;
            button_onekeywrite.Enabled = singleWrite.onekey_Single;
            button_writepcbasn.Enabled = singleWrite.pcbasn;
            button_writesn.Enabled = singleWrite.sn;
            button_writemac.Enabled = singleWrite.mac;
            // The 2.4 GHz WiFi MAC write button is enabled when any of the normal, fast or 2gmrd
            // modes is on, and the 5 GHz one when either the normal or 5gmrd mode is on.
            button_writewifimac.Enabled = singleWrite.wifimac || singleWrite.wifimac_fast || singleWrite.wifimac_2gmrd;
            button_write5gwifimac.Enabled = singleWrite.g5wifimac || singleWrite.wifimac_5gmrd;
            button_writeimei.Enabled = singleWrite.imei;
        }
    }
}
