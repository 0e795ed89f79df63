/*
 * Reads a device's band configuration through `service`, shows it as checkboxes and radio buttons,
 * and writes an edited band string back. A read clears the log, fetches the comma-separated band
 * string and copies it into both text boxes. ShowAllBand then picks a decoder from `comboBox1` and
 * `Global.platformType`: the Altair/Fibocom band-number list, the 8- or 9-field 4G bitmask layout,
 * or the 13-field 5G layout. A write validates the field count, sends `txtWriteBand`, then reads
 * the device again and redisplays it. The `Band` dictionary, `HasbandExtend` and the global config
 * objects are shared with the rest of the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.AllEnum;
using Notion.ProductionTools.Languages;
using System.IO;
using System.Diagnostics;

namespace BandEngine
{
    public partial class FrmMain : Form
    {
        #region 初始化界面以及系统配置
        /// <summary>
        /// 初始化界面控制
        /// </summary>
        private void InitUI()
        {
            // Cleared before the platform check, so the last mode option starts unselected on
            // every platform; ShowMode sets it again only when a read returns mode 15.
            this.rbtnTRIP3.Checked = false;
            // On Altair/Fibocom platforms the mode, GSM, UMTS, roaming, service-domain and
            // priority groups are disabled, because ShowAltairBand only ever checks LTE bands. On
            // other platforms every control keeps its designer state.
            if (Global.platformType == PlatformType.AltairFM || Global.platformType == PlatformType.FibocomMPCIe)
            {
                gbxMode.Enabled = false;
                gbxGSM.Enabled = false;
                gbxUMTS.Enabled = false;
                gbxroamingConfig.Enabled = false;
                gbxsrv.Enabled = false;
                gbxFlag.Enabled = false;

                // These stay enabled because ShowAltairBand can check them; bands 1, 3, 7, 20, 28
                // and 38–41 are not touched here and keep their designer state.
                chkBand29.Enabled = true;
                chkBand30.Enabled = true;
                chkBand31.Enabled = true;
                chkBand32.Enabled = true;
                chkBand42.Enabled = true;
                chkBand43.Enabled = true;

                // The bands disabled from here to the end of the block are exactly the bands 2–27
                // that ShowAltairBand never checks (all except 3, 7 and 20).
                chkBand2.Enabled = false;
                chkBand4.Enabled = false;
                chkBand5.Enabled = false;
                chkBand6.Enabled = false;
                chkBand8.Enabled = false;
                chkBand9.Enabled = false;

                chkBand10.Enabled = false;
                chkBand11.Enabled = false;
                chkBand12.Enabled = false;
                chkBand13.Enabled = false;
                chkBand14.Enabled = false;
                chkBand15.Enabled = false;
                chkBand16.Enabled = false;
                chkBand17.Enabled = false;
                chkBand18.Enabled = false;
                chkBand19.Enabled = false;
                chkBand21.Enabled = false;
                chkBand22.Enabled = false;
                chkBand23.Enabled = false;
                chkBand24.Enabled = false;
                chkBand25.Enabled = false;
                chkBand26.Enabled = false;
                chkBand27.Enabled = false;
            }
        }
        /// <summary>
        /// 初始化Band Dic
        /// </summary>
        private void InitBandDic()
        {
            // Gives each of the 15 keys a zero value, so later lookups such as `Band["Mode"]` find
            // an entry. Calling this again resets every key to zero, because an indexer assignment
            // overwrites an existing entry.
            Band["Mode"] = 0L;
            Band["GSMband"] = 0L;
            Band["UMTSband"] = 0L;
            Band["LTEbandH"] = 0L;
            Band["LTEbandL"] = 0L;
            Band["roamingConfig"] = 0L;
            Band["srvDomain"] = 0L;
            Band["bandPriorityFlag"] = 0L;
            Band["altairBand"] = 0L;
            Band["LTEbandExt"] = 0L;
            Band["NRFR1_3"] = 0L;
            Band["NRFR1_2"] = 0L;
            Band["NRFR1_1"] = 0L;
            Band["NRFR1_0"] = 0L;
            Band["NRFR2"] = 0L;
        }
        //加载menu
        private void Load_Menu(Language language)
        {
            // LoadMenu must run first, because `menuLan` and its captions are read from the
            // language object right after it.
            language.LoadMenu();
            MeunLan menuLan = language.menuLan;
            this.menuStrips.Items[0].Text = menuLan.menuFile;
            this.menuStrips.Items[1].Text = menuLan.menuAbout;
            #region File
            // The five items are inserted at positions 0–4, ahead of any designer items already in
            // the File menu. Each call inserts and wires a fresh set, so running this method twice
            // shows every entry twice.
            ToolStripMenuItem configFileItem = new ToolStripMenuItem(menuLan.ConfigFile);
            this.MenuItemFile.DropDownItems.Insert(0, configFileItem);
            configFileItem.Click += new EventHandler(OpenConfig_Click);

            ToolStripMenuItem asyncConfigItem = new ToolStripMenuItem(menuLan.AsyncConfig);
            this.MenuItemFile.DropDownItems.Insert(1, asyncConfigItem);
            asyncConfigItem.Click += new EventHandler(AsyncConfig_Click);

            ToolStripMenuItem openLogItem = new ToolStripMenuItem(menuLan.OpenLog);
            this.MenuItemFile.DropDownItems.Insert(2, openLogItem);
            openLogItem.Click += new EventHandler(OpenLog_Click);

            ToolStripMenuItem workPathItem = new ToolStripMenuItem(menuLan.OpenWorkPath);
            this.MenuItemFile.DropDownItems.Insert(3, workPathItem);
            workPathItem.Click += new EventHandler(OpenWorkPath_Click);

            ToolStripMenuItem atCmdItem = new ToolStripMenuItem(menuLan.ATCmd);
            this.MenuItemFile.DropDownItems.Insert(4, atCmdItem);
            atCmdItem.Click += new EventHandler(FrmCmd_Click);
            #endregion
        }
        /// <summary>
        /// 打开配置文件，使用记事本
        /// </summary>
        void OpenConfig_Click(object sender, EventArgs e)
        {
            // Builds the relative path `config\BandEngine\SystemConfig.xml`, which the next line
            // appends to the application base directory with no separator of its own.
            string FilePath = string.Format(@"{0}\{1}\{2}", "config", "BandEngine", "SystemConfig.xml");
            // AppDomain.BaseDirectory normally ends with a directory separator, so plain
            // concatenation gives a full path such as `<base>\config\BandEngine\SystemConfig.xml`.
            string configFile = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, FilePath);

            ProcessStartInfo psi = new ProcessStartInfo()
            {
                FileName = "notepad.exe",
                Arguments = configFile
            };
            // Notepad receives an absolute path, so its working directory has no effect on which
            // file opens.
            psi.WorkingDirectory = Directory.GetCurrentDirectory();
            try
            {
                // Process.Start throws Win32Exception when the executable cannot be started. That
                // case is reported in the message list; other exception types are not caught here.
                Process.Start(psi);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // The failure is shown in the form's message list instead of a dialog.
                this.AddToList(ex.Message, MsgType.Error);
            }
        }
        /// <summary>
        /// 同步配置
        /// </summary>
        void AsyncConfig_Click(object sender, EventArgs e)
        {
            using FrmConfig frm = new FrmConfig();
            // The handler is attached before ShowDialog, so an OK press inside the modal dialog
            // reloads the settings while the dialog is still open.
            frm.OKClick += new FrmConfig.OKEvent(Config_OKClick);
            // ShowDialog blocks until the dialog closes, so the detach on the next line runs only
            // after any OK event has already been handled.
            frm.ShowDialog();
            // Detaching here leaves the dialog holding no reference to this form; the `using`
            // declaration then disposes the dialog when the method returns.
            frm.OKClick -= new FrmConfig.OKEvent(Config_OKClick);
        }
        public void Config_OKClick(object sender, EventArgs e)
        {
            GetConfig();
        }
        private void GetConfig()
        {
            // Copies each configuration key into the shared `Global.sshConfig` and
            // `Global.appConfig` objects, so any code reading those objects sees the values from
            // the most recent call.
            Global.sshConfig.Gateway = SystemConfig.GetConfigData("sshGateway", string.Empty, true);
            Global.sshConfig.ModuleGateway = SystemConfig.GetConfigData("ModuleGateway", string.Empty, true);
            Global.sshConfig.UserName = SystemConfig.GetConfigData("sshUserName", string.Empty, true);
            Global.sshConfig.Password = SystemConfig.GetConfigData("sshPassword", string.Empty, true);
            // The port text goes through Convert.ToInt32, which throws FormatException if the
            // stored value is not numeric; `"22"` is the fallback passed to GetConfigData.
            Global.sshConfig.port = Convert.ToInt32(SystemConfig.GetConfigData("sshPort", "22", true));
            // This overload takes an integer fallback of 0, and its result is cast directly to
            // WIFIModeType.
            Global.sshConfig.wifiMode = (WIFIModeType)SystemConfig.GetConfigData("wifiMode", 0);
            Global.appConfig.ATCmdUnLock = SystemConfig.GetConfigData("ATCmdUnLock", string.Empty, true);
            Global.appConfig.FlashBP = SystemConfig.GetConfigData("FlashBP", string.Empty, true);
            Global.appConfig.useMDB = SystemConfig.GetConfigData("useMDB", string.Empty, true);
            Global.appConfig.KingKey = SystemConfig.GetConfigData("KingKey", string.Empty, true);
            Global.appConfig.CPEKingKey = SystemConfig.GetConfigData("CPEKingKey", string.Empty, true);
            Global.appConfig.WebUIUser = SystemConfig.GetConfigData("WebUIUser", "", true);
            Global.appConfig.WebUIPassWord = SystemConfig.GetConfigData("WebUIPassWord", "", true);
        }
        /// <summary>
        /// 打开LOG路径
        /// </summary>
        private void OpenLog_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", Global.workPath + "Log"); // 末尾的 \ 在 Mono 的参数解析中是未完的转义 (Process.Start 失败)
        }
        /// <summary>
        /// 打开当前路径文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenWorkPath_Click(object sender, EventArgs e)
        {
            // Opens the working folder in Explorer; the result of Process.Start is not kept.
            Process.Start("explorer.exe", Global.workPath);
        }
        /// <summary>
        /// 发送串口指令
        /// </summary>
        private void FrmCmd_Click(object sender, EventArgs e)
        {
            // Refuses to open the command window unless a port name is set and contains `COM`,
            // compared case-insensitively through ToUpper; `com3` passes, an empty name or
            // `/dev/ttyS0` does not.
            if (string.IsNullOrEmpty(Global.serialsConfig.portName) || Global.serialsConfig.portName.ToUpper().IndexOf("COM") == -1)
            {
                MessageBox.Show(Global.language.msgLan.SerialDisConnect);
                return;
            }
            using FrmCmd frm = new FrmCmd();
            // The command window is modal, and the `using` declaration disposes it once ShowDialog
            // returns.
            frm.ShowDialog();
        }
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The USB event watcher is removed before Application.Exit, so no USB events are
            // raised into the form while the application shuts down.
            m_ezUSB.RemoveUSBEventWatcher();
            Application.Exit();
        }
        #endregion

        #region 读取Band
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Clears the log and the extension flag first, so neither a previous read's messages
            // nor a previous 9-field result carries over into this read.
            lvwMsg.Items.Clear();
            HasbandExtend = false;
            ReadBand_All();
        }
        private void ReadBand_All()
        {
            // ReadBand reports its own success or failure. On failure the checkboxes keep whatever
            // the last successful read left in them.
            if (!ReadBand())
                return;
            // ReadBand has just copied the space-stripped device string into `txtReadBand`, so the
            // display is decoded from that text box.
            string bandReas = txtReadBand.Text;
            if (!string.IsNullOrEmpty(bandReas))
            {
                ShowAllBand(bandReas);
            }
        }

        private void ShowAllBand(string bandR)
        {
            // Splitting on commas gives the field count that selects the layout. For example,
            // `5,0,0,0,5,2,4,0` has 8 fields.
            string[] bandArr = bandR.Split(',');
            int bandCount = bandArr.Length;
            // Index 0 of `comboBox1` selects the 4G layout; any other selection uses the 5G
            // layout.
            if (comboBox1.SelectedIndex == 0) //如果是4G
            {
                // Nine fields mean the 4G string carries the LTE extension mask in field 8; any
                // other count clears the flag.
                if (bandCount == 9)
                {
                    HasbandExtend = true;
                }
                else
                {
                    HasbandExtend = false;
                }

                // Altair/Fibocom devices report a list of LTE band numbers instead of bitmask
                // fields, so they get their own decoder.
                if (Global.platformType == PlatformType.AltairFM || Global.platformType == PlatformType.FibocomMPCIe) // Altair/Fibocom
                {
                    ShowAltairBand(bandArr);
                }
                else
                {
                    ShowBand(bandArr);
                }
            }
            else
            {
                // The 5G decoder reads fields 0 through 12, so a string with fewer than 13 fields
                // throws IndexOutOfRangeException there.
                ShowBand_5G(bandArr);
            }
        }


        /// <summary>
        /// 界面显示各种BAND信息
        /// </summary>
        /// <param name="bandArr"></param>
        private void ShowBand(string[] bandArr)
        {
            #region 读大组名：AP_GSM/UMTS/LTE/LTE_EXT、设备band值列表
            //Mode
            int mode = Convert.ToInt32(bandArr[0]);
            // 4G field layout: 0 mode, 1 GSM mask, 2 UMTS mask, 3 LTE bands 33–43, 4 LTE bands
            // 1–32, 5 roaming, 6 service domain, 7 priority, and an optional 8 for LTE bands
            // 65–73. Fewer than 8 fields throws IndexOutOfRangeException, and non-numeric fields
            // throw FormatException.
            ShowMode(mode);

            //GSM
            int gsmBand = Convert.ToInt32(bandArr[1]);
            ShowGSMBand(gsmBand);

            //UMTS
            int umtsBand = Convert.ToInt32(bandArr[2]);
            ShowUTMSBand(umtsBand);

            //LTE 高低频段
            int LTEBandH = Convert.ToInt32(bandArr[3]);
            ShowLTEBandH(LTEBandH);
            // The low LTE mask is parsed as a long because band 32 is bit 31: a mask with only
            // that band set is 2147483648, which is above int.MaxValue.
            long LTEBandL = Convert.ToInt64(bandArr[4]);
            ShowLTEBandL(LTEBandL);

            //跨网络
            int roamingConfig = Convert.ToInt32(bandArr[5]);
            // Roaming values 0 and 1 select the unsupported and supported options; 2 and any
            // unknown value both select the no-change option.
            switch (roamingConfig)
            {
                case 0:
                    this.rbtnNotSupport.Checked = true;
                    break;
                case 1:
                    this.rbtnSupport.Checked = true;
                    break;
                case 2:
                    this.rbtnroaNoChange.Checked = true;
                    break;
                default:
                    this.rbtnroaNoChange.Checked = true;
                    break;
            }

            //服务域
            int srvDomain = Convert.ToInt32(bandArr[6]);
            // Service domain values 0–3 map to the four domain options; 4 and any unknown value
            // both select the no-change option.
            switch (srvDomain)
            {
                case 0:
                    this.rbtnCSonly.Checked = true;
                    break;
                case 1:
                    this.rbtnPSonly.Checked = true;
                    break;
                case 2:
                    this.rbtnCSPS.Checked = true;
                    break;
                case 3:
                    this.rbtnANY.Checked = true;
                    break;
                case 4:
                    this.rbtnsrvNoChange.Checked = true;
                    break;
                default:
                    this.rbtnsrvNoChange.Checked = true;
                    break;
            }

            //优先级设置
            int bandPriorityFlag = Convert.ToInt32(bandArr[7]);
            // Priority 1 selects TDD-LTE first and 2 selects FDD-LTE first; 0 and unknown values
            // fall back to the default option.
            switch (bandPriorityFlag)
            {
                case 0:
                    this.rbtnDefault.Checked = true;
                    break;
                case 1:
                    this.rbtnTDLTE.Checked = true;
                    break;
                case 2:
                    this.rbtnFDDLTE.Checked = true;
                    break;
                default:
                    this.rbtnDefault.Checked = true;
                    break;
            }

            // The extension field is decoded only when it is present. With 8 fields the band 65–73
            // checkboxes keep their previous state.
            if (bandArr.Length == 9)
            {
                HasbandExtend = true;
                //LTE_Ext
                int LTEBandExt = Convert.ToInt32(bandArr[8]);
                ShowLTEBandExt(LTEBandExt);
            }
            #endregion
        }

        private void ShowBand_5G(string[] bandArr)
        {
            #region 读大组名：AP_GSM/UMTS/LTE/LTE_EXT、设备band值列表
            //Mode
            int mode = Convert.ToInt32(bandArr[0]);
            // In the 5G layout the mode is used directly as a combo box index. A value outside the
            // combo's item range throws ArgumentOutOfRangeException, except -1, which clears the
            // selection.
            Combox_Mode.SelectedIndex = mode;

            //GSM
            int gsmBand = Convert.ToInt32(bandArr[1]);
            ShowGSMBand(gsmBand);

            //UMTS
            int umtsBand = Convert.ToInt32(bandArr[2]);
            ShowUTMSBand(umtsBand);

            //LTE 高低频段
            int LTEBandH = Convert.ToInt32(bandArr[3]);
            ShowLTEBandH(LTEBandH);
            long LTEBandL = Convert.ToInt64(bandArr[4]);
            ShowLTEBandL(LTEBandL);


            //NRFR1_3
            int NRFR1_3 = Convert.ToInt32(bandArr[5]);
            // 5G layout: fields 5–9 are the NR masks (FR1 parts 3, 2, 1 and 0, then FR2), and
            // roaming, service domain and priority move to fields 10–12. That is why
            // btnWrite_Click requires exactly 13 fields in 5G mode.
            ShowNRFR1_3(NRFR1_3);

            //NRFR1_2
            long NRFR1_2 = Convert.ToInt64(bandArr[6]);
            // The three 32-bit FR1 masks are parsed as long so that bit 31 stays positive; the
            // 6-bit and 7-bit masks fit in an int.
            ShowNRFR1_2(NRFR1_2);

            //NRFR1_1
            long NRFR1_1 = Convert.ToInt64(bandArr[7]);
            ShowNRFR1_1(NRFR1_1);

            //NRFR1_0
            long NRFR1_0 = Convert.ToInt64(bandArr[8]);
            ShowNRFR1_0(NRFR1_0);

            //NRFR2
            int NRFR2 = Convert.ToInt32(bandArr[9]);
            ShowNRFR2(NRFR2);

            //跨网络
            int roamingConfig = Convert.ToInt32(bandArr[10]);
            // Same roaming mapping as the 4G layout, read from field 10 instead of field 5.
            switch (roamingConfig)
            {
                case 0:
                    this.rbtnNotSupport.Checked = true;
                    break;
                case 1:
                    this.rbtnSupport.Checked = true;
                    break;
                case 2:
                    this.rbtnroaNoChange.Checked = true;
                    break;
                default:
                    this.rbtnroaNoChange.Checked = true;
                    break;
            }

            //服务域
            int srvDomain = Convert.ToInt32(bandArr[11]);
            switch (srvDomain)
            {
                case 0:
                    this.rbtnCSonly.Checked = true;
                    break;
                case 1:
                    this.rbtnPSonly.Checked = true;
                    break;
                case 2:
                    this.rbtnCSPS.Checked = true;
                    break;
                case 3:
                    this.rbtnANY.Checked = true;
                    break;
                case 4:
                    this.rbtnsrvNoChange.Checked = true;
                    break;
                default:
                    this.rbtnsrvNoChange.Checked = true;
                    break;
            }

            //优先级设置
            int bandPriorityFlag = Convert.ToInt32(bandArr[12]);
            switch (bandPriorityFlag)
            {
                case 0:
                    this.rbtnDefault.Checked = true;
                    break;
                case 1:
                    this.rbtnTDLTE.Checked = true;
                    break;
                case 2:
                    this.rbtnFDDLTE.Checked = true;
                    break;
                default:
                    this.rbtnDefault.Checked = true;
                    break;
            }
            #endregion
        }

        /// <summary>
        /// 显示NRFR2
        /// </summary>
        private void ShowNRFR2(int nRFR2)
        {
            // Padding to 7 characters puts bit 6 at index 0 and bit 0 at index 6. For example, 3
            // becomes `0000011`, which checks FR2 bands 1 and 2 and clears the rest.
            string reasValue = Convert.ToString(nRFR2, 2).PadLeft(7, '0');

            chkFR2Band7.Checked = reasValue[0] == '1';
            chkFR2Band6.Checked = reasValue[1] == '1';
            chkFR2Band5.Checked = reasValue[2] == '1';
            chkFR2Band4.Checked = reasValue[3] == '1';
            chkFR2Band3.Checked = reasValue[4] == '1';
            chkFR2Band2.Checked = reasValue[5] == '1';
            chkFR2Band1.Checked = reasValue[6] == '1';
        }


        /// <summary>
        /// 显示NRFR1_0
        /// </summary>
        private void ShowNRFR1_0(long nRFR1_0)
        {
            // The value must fit in 32 bits. A longer binary string is not padded and not cut, so
            // index 0 would no longer be bit 31, and a negative long gives 64 characters.
            string reasValue = Convert.ToString(nRFR1_0, 2).PadLeft(32, '0');

            // Index 0 is the most significant bit, so the checkboxes are assigned from band 32
            // down to band 1 (bit 0).
            chkFR10Band32.Checked = reasValue[0] == '1';
            chkFR10Band31.Checked = reasValue[1] == '1';
            chkFR10Band30.Checked = reasValue[2] == '1';
            chkFR10Band29.Checked = reasValue[3] == '1';
            chkFR10Band28.Checked = reasValue[4] == '1';
            chkFR10Band27.Checked = reasValue[5] == '1';
            chkFR10Band26.Checked = reasValue[6] == '1';
            chkFR10Band25.Checked = reasValue[7] == '1';
            chkFR10Band24.Checked = reasValue[8] == '1';
            chkFR10Band23.Checked = reasValue[9] == '1';
            chkFR10Band22.Checked = reasValue[10] == '1';
            chkFR10Band21.Checked = reasValue[11] == '1';
            chkFR10Band20.Checked = reasValue[12] == '1';
            chkFR10Band19.Checked = reasValue[13] == '1';
            chkFR10Band18.Checked = reasValue[14] == '1';
            chkFR10Band17.Checked = reasValue[15] == '1';
            chkFR10Band16.Checked = reasValue[16] == '1';
            chkFR10Band15.Checked = reasValue[17] == '1';
            chkFR10Band14.Checked = reasValue[18] == '1';
            chkFR10Band13.Checked = reasValue[19] == '1';
            chkFR10Band12.Checked = reasValue[20] == '1';
            chkFR10Band11.Checked = reasValue[21] == '1';
            chkFR10Band10.Checked = reasValue[22] == '1';
            chkFR10Band9.Checked = reasValue[23] == '1';
            chkFR10Band8.Checked = reasValue[24] == '1';
            chkFR10Band7.Checked = reasValue[25] == '1';
            chkFR10Band6.Checked = reasValue[26] == '1';
            chkFR10Band5.Checked = reasValue[27] == '1';
            chkFR10Band4.Checked = reasValue[28] == '1';
            chkFR10Band3.Checked = reasValue[29] == '1';
            chkFR10Band2.Checked = reasValue[30] == '1';
            chkFR10Band1.Checked = reasValue[31] == '1';
        }


        /// <summary>
        /// 显示NRFR1_1
        /// </summary>
        private void ShowNRFR1_1(long nRFR1_1)
        {
            // Same 32-bit string-to-checkbox mapping as ShowNRFR1_0, applied to the `chkFR11` set.
            string reasValue = Convert.ToString(nRFR1_1, 2).PadLeft(32, '0');

            chkFR11Band32.Checked = reasValue[0] == '1';
            chkFR11Band31.Checked = reasValue[1] == '1';
            chkFR11Band30.Checked = reasValue[2] == '1';
            chkFR11Band29.Checked = reasValue[3] == '1';
            chkFR11Band28.Checked = reasValue[4] == '1';
            chkFR11Band27.Checked = reasValue[5] == '1';
            chkFR11Band26.Checked = reasValue[6] == '1';
            chkFR11Band25.Checked = reasValue[7] == '1';
            chkFR11Band24.Checked = reasValue[8] == '1';
            chkFR11Band23.Checked = reasValue[9] == '1';
            chkFR11Band22.Checked = reasValue[10] == '1';
            chkFR11Band21.Checked = reasValue[11] == '1';
            chkFR11Band20.Checked = reasValue[12] == '1';
            chkFR11Band19.Checked = reasValue[13] == '1';
            chkFR11Band18.Checked = reasValue[14] == '1';
            chkFR11Band17.Checked = reasValue[15] == '1';
            chkFR11Band16.Checked = reasValue[16] == '1';
            chkFR11Band15.Checked = reasValue[17] == '1';
            chkFR11Band14.Checked = reasValue[18] == '1';
            chkFR11Band13.Checked = reasValue[19] == '1';
            chkFR11Band12.Checked = reasValue[20] == '1';
            chkFR11Band11.Checked = reasValue[21] == '1';
            chkFR11Band10.Checked = reasValue[22] == '1';
            chkFR11Band9.Checked = reasValue[23] == '1';
            chkFR11Band8.Checked = reasValue[24] == '1';
            chkFR11Band7.Checked = reasValue[25] == '1';
            chkFR11Band6.Checked = reasValue[26] == '1';
            chkFR11Band5.Checked = reasValue[27] == '1';
            chkFR11Band4.Checked = reasValue[28] == '1';
            chkFR11Band3.Checked = reasValue[29] == '1';
            chkFR11Band2.Checked = reasValue[30] == '1';
            chkFR11Band1.Checked = reasValue[31] == '1';
        }


        /// <summary>
        /// 显示NRFR1_2
        /// </summary>
        private void ShowNRFR1_2(long nRFR1_2)
        {
            // Same 32-bit mapping again, applied to the `chkFR12` set; for example, 1 checks only
            // `chkFR12Band1`.
            string reasValue = Convert.ToString(nRFR1_2, 2).PadLeft(32, '0');

            chkFR12Band32.Checked = reasValue[0] == '1';
            chkFR12Band31.Checked = reasValue[1] == '1';
            chkFR12Band30.Checked = reasValue[2] == '1';
            chkFR12Band29.Checked = reasValue[3] == '1';
            chkFR12Band28.Checked = reasValue[4] == '1';
            chkFR12Band27.Checked = reasValue[5] == '1';
            chkFR12Band26.Checked = reasValue[6] == '1';
            chkFR12Band25.Checked = reasValue[7] == '1';
            chkFR12Band24.Checked = reasValue[8] == '1';
            chkFR12Band23.Checked = reasValue[9] == '1';
            chkFR12Band22.Checked = reasValue[10] == '1';
            chkFR12Band21.Checked = reasValue[11] == '1';
            chkFR12Band20.Checked = reasValue[12] == '1';
            chkFR12Band19.Checked = reasValue[13] == '1';
            chkFR12Band18.Checked = reasValue[14] == '1';
            chkFR12Band17.Checked = reasValue[15] == '1';
            chkFR12Band16.Checked = reasValue[16] == '1';
            chkFR12Band15.Checked = reasValue[17] == '1';
            chkFR12Band14.Checked = reasValue[18] == '1';
            chkFR12Band13.Checked = reasValue[19] == '1';
            chkFR12Band12.Checked = reasValue[20] == '1';
            chkFR12Band11.Checked = reasValue[21] == '1';
            chkFR12Band10.Checked = reasValue[22] == '1';
            chkFR12Band9.Checked = reasValue[23] == '1';
            chkFR12Band8.Checked = reasValue[24] == '1';
            chkFR12Band7.Checked = reasValue[25] == '1';
            chkFR12Band6.Checked = reasValue[26] == '1';
            chkFR12Band5.Checked = reasValue[27] == '1';
            chkFR12Band4.Checked = reasValue[28] == '1';
            chkFR12Band3.Checked = reasValue[29] == '1';
            chkFR12Band2.Checked = reasValue[30] == '1';
            chkFR12Band1.Checked = reasValue[31] == '1';
        }


        /// <summary>
        /// 显示NRFR1_3
        /// </summary>
        private void ShowNRFR1_3(int nRFR1_3)
        {
            // Six-bit mask: index 5 (bit 0) is band 1 and index 0 (bit 5) is band 6, so 33
            // (`100001`) checks bands 1 and 6.
            string reasValue = Convert.ToString(nRFR1_3, 2).PadLeft(6, '0');

            chkFR13Band6.Checked = reasValue[0] == '1';
            chkFR13Band5.Checked = reasValue[1] == '1';
            chkFR13Band4.Checked = reasValue[2] == '1';
            chkFR13Band3.Checked = reasValue[3] == '1';
            chkFR13Band2.Checked = reasValue[4] == '1';
            chkFR13Band1.Checked = reasValue[5] == '1';
        }

        /// <summary>
        /// 显示LTE_Ext
        /// </summary>
        private void ShowLTEBandExt(int LTEBandExt)
        {
            // The extension mask starts at band 65: bit 0 maps to band 65 and bit 8 to band 73.
            // For example, 2 becomes `000000010` and checks only band 66.
            string reasValue = Convert.ToString(LTEBandExt, 2).PadLeft(9, '0');

            chkBand73.Checked = reasValue[0] == '1';
            chkBand72.Checked = reasValue[1] == '1';
            chkBand71.Checked = reasValue[2] == '1';
            chkBand70.Checked = reasValue[3] == '1';
            chkBand69.Checked = reasValue[4] == '1';
            chkBand68.Checked = reasValue[5] == '1';
            chkBand67.Checked = reasValue[6] == '1';
            chkBand66.Checked = reasValue[7] == '1';
            chkBand65.Checked = reasValue[8] == '1';
        }

        /// <summary>
        /// 显示LTEBand
        /// </summary>
        /// <param name="LTEBandL"></param>
        private void ShowLTEBandL(long LTEBandL)
        {
            // Bit n of the low mask is LTE band n+1. For example, 5 pads to a string ending in
            // `101`, so index 31 checks band 1 and index 29 checks band 3.
            string reasValue = Convert.ToString(LTEBandL, 2).PadLeft(32, '0');
            // Every checkbox from band 32 down to band 1 is assigned, so bands that were checked
            // earlier are cleared when their bit is 0.
            chkBand32.Checked = reasValue[0] == '1';
            chkBand31.Checked = reasValue[1] == '1';
            chkBand30.Checked = reasValue[2] == '1';
            chkBand29.Checked = reasValue[3] == '1';
            chkBand28.Checked = reasValue[4] == '1';
            chkBand27.Checked = reasValue[5] == '1';
            chkBand26.Checked = reasValue[6] == '1';
            chkBand25.Checked = reasValue[7] == '1';
            chkBand24.Checked = reasValue[8] == '1';
            chkBand23.Checked = reasValue[9] == '1';
            chkBand22.Checked = reasValue[10] == '1';
            chkBand21.Checked = reasValue[11] == '1';
            chkBand20.Checked = reasValue[12] == '1';
            chkBand19.Checked = reasValue[13] == '1';
            chkBand18.Checked = reasValue[14] == '1';
            chkBand17.Checked = reasValue[15] == '1';
            chkBand16.Checked = reasValue[16] == '1';
            chkBand15.Checked = reasValue[17] == '1';
            chkBand14.Checked = reasValue[18] == '1';
            chkBand13.Checked = reasValue[19] == '1';
            chkBand12.Checked = reasValue[20] == '1';
            chkBand11.Checked = reasValue[21] == '1';
            chkBand10.Checked = reasValue[22] == '1';
            chkBand9.Checked = reasValue[23] == '1';
            chkBand8.Checked = reasValue[24] == '1';
            chkBand7.Checked = reasValue[25] == '1';
            chkBand6.Checked = reasValue[26] == '1';
            chkBand5.Checked = reasValue[27] == '1';
            chkBand4.Checked = reasValue[28] == '1';
            chkBand3.Checked = reasValue[29] == '1';
            chkBand2.Checked = reasValue[30] == '1';
            chkBand1.Checked = reasValue[31] == '1';
        }
        /// <summary>
        /// 显示LTEBandH
        /// </summary>
        /// <param name="LTEBandH"></param>
        private void ShowLTEBandH(int LTEBandH)
        {
            // This mask is tested with bitwise ANDs instead of a binary string: bit 0 is band 33
            // and bit 10 is band 43. For example, 0x21 checks bands 33 and 38; bits above 10 are
            // ignored.
            chkBand33.Checked = (LTEBandH & 0x01) > 0;
            chkBand34.Checked = (LTEBandH & 0x02) > 0;
            chkBand35.Checked = (LTEBandH & 0x04) > 0;
            chkBand36.Checked = (LTEBandH & 0x08) > 0;
            chkBand37.Checked = (LTEBandH & 0x10) > 0;
            chkBand38.Checked = (LTEBandH & 0x20) > 0;
            chkBand39.Checked = (LTEBandH & 0x40) > 0;
            chkBand40.Checked = (LTEBandH & 0x80) > 0;
            chkBand41.Checked = (LTEBandH & 0x100) > 0;
            chkBand42.Checked = (LTEBandH & 0x200) > 0;
            chkBand43.Checked = (LTEBandH & 0x400) > 0;
        }
        /// <summary>
        /// 显示UTMSBand
        /// </summary>
        /// <param name="UTMSBand"></param>
        private void ShowUTMSBand(int UTMSBand)
        {
            // Nine-bit UMTS mask: bit 0 (index 8) is UMTS band 1 and bit 8 (index 0) is band 9, so
            // 17 (`000010001`) checks bands 1 and 5.
            string bandBits = Convert.ToString(UTMSBand, 2).PadLeft(9, '0');
            chkUBand9.Checked = bandBits[0] == '1';
            chkUBand8.Checked = bandBits[1] == '1';
            chkUBand7.Checked = bandBits[2] == '1';
            chkUBand6.Checked = bandBits[3] == '1';
            chkUBand5.Checked = bandBits[4] == '1';
            chkUBand4.Checked = bandBits[5] == '1';
            chkUBand3.Checked = bandBits[6] == '1';
            chkUBand2.Checked = bandBits[7] == '1';
            chkUBand1.Checked = bandBits[8] == '1';
        }
        /// <summary>
        /// GSM Band Show
        /// </summary>
        /// <param name="GSMBand"></param>
        private void ShowGSMBand(int GSMBand)
        {
            // The mask is padded to 8 characters, but index 0 (bit 7) is not read. Bits 0–6 map
            // from P-GSM 900 (bit 0) up to GSM 850 (bit 6).
            string bandBits = Convert.ToString(GSMBand, 2).PadLeft(8, '0');
            chkGSM850.Checked = bandBits[1] == '1';
            chkGSM480.Checked = bandBits[2] == '1';
            chkGSM450.Checked = bandBits[3] == '1';
            chkEGSM900.Checked = bandBits[4] == '1';
            chkPCSGSM1900.Checked = bandBits[5] == '1';
            chkDCSGSM1800.Checked = bandBits[6] == '1';
            chkPGSM900.Checked = bandBits[7] == '1';
        }
        /// <summary>
        /// 显示Mode
        /// </summary>
        /// <param name="mode"></param>
        private void ShowMode(int mode)
        {
            // Mode codes 0–15 map one-to-one onto the radio buttons, in the same order
            // Mode_CheckedChanged uses to turn a selection back into a code.
            switch (mode)
            {
                case 0:
                    this.rbtnGSM.Checked = true;
                    break;
                case 1:
                    this.rbtnUTMS.Checked = true;
                    break;
                case 2:
                    this.rbtnGSMUTMS0.Checked = true;
                    break;
                case 3:
                    this.rbtnGSMUTMS1.Checked = true;
                    break;
                case 4:
                    this.rbtnGSMUTMS2.Checked = true;
                    break;
                case 5:
                    this.rbtnLTE.Checked = true;
                    break;
                case 6:
                    this.rbtnGSMLTE0.Checked = true;
                    break;
                case 7:
                    this.rbtnGSMLTE1.Checked = true;
                    break;
                case 8:
                    this.rbtnGSMLTE2.Checked = true;
                    break;
                case 9:
                    this.rbtnUTMSLTE0.Checked = true;
                    break;
                case 10:
                    this.rbtnUTMSLTE1.Checked = true;
                    break;
                case 11:
                    this.rbtnUTMSLTE2.Checked = true;
                    break;
                case 12:
                    this.rbtnTRIP0.Checked = true;
                    break;
                case 13:
                    this.rbtnTRIP1.Checked = true;
                    break;
                case 14:
                    this.rbtnTRIP2.Checked = true;
                    break;
                case 15:
                    this.rbtnTRIP3.Checked = true;
                    break;
                // An unknown mode code leaves whichever mode button was already selected.
                default:
                    break;
            }
        }
        /// <summary>
        /// Altair Fibocom band显示
        /// </summary>
        /// <param name="bandArr"></param>
        private void ShowAltairBand(string[] bandArr)
        {
            // The checkboxes are cleared first because the loop below only sets boxes and never
            // clears them. Without this, bands from an earlier read would stay checked.
            foreach (CheckBox box in altairBoxes) // 先清除上次读到的 band
                box.Checked = false;
            // Each field is a plain band number, so order does not matter and duplicates only
            // check the same box again. For example, `3,7,20` checks bands 3, 7 and 20.
            foreach (string band in bandArr)
            {
                // A non-numeric field throws FormatException; numbers without a case, such as 2,
                // are ignored.
                switch (Convert.ToInt32(band))
                {
                    case 1:
                        this.chkBand1.Checked = true;
                        break;
                    case 3:
                        this.chkBand3.Checked = true;
                        break;
                    case 7:
                        this.chkBand7.Checked = true;
                        break;
                    case 20:
                        this.chkBand20.Checked = true;
                        break;
                    case 28:
                        this.chkBand28.Checked = true;
                        break;
                    case 29:
                        this.chkBand29.Checked = true;
                        break;
                    case 30:
                        this.chkBand30.Checked = true;
                        break;
                    case 31:
                        this.chkBand31.Checked = true;
                        break;
                    case 32:
                        this.chkBand32.Checked = true;
                        break;
                    case 38:
                        this.chkBand38.Checked = true;
                        break;
                    case 39:
                        this.chkBand39.Checked = true;
                        break;
                    case 40:
                        this.chkBand40.Checked = true;
                        break;
                    case 41:
                        this.chkBand41.Checked = true;
                        break;
                    case 42:
                        this.chkBand42.Checked = true;
                        break;
                    case 43:
                        this.chkBand43.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 读取Band
        /// </summary>
        /// <returns></returns>
        private bool ReadBand()
        {
            string r_data = string.Empty;
            string r_msg = string.Empty;
            // `r_data` and `r_msg` are filled by reference; `r_msg` is logged on both outcomes, as
            // an error or a success.
            if (!service.ReadBAND(ref r_data, ref r_msg))
            {
                AddToList(r_msg, MsgType.Error);
                this.ShowTestResult(false);
                return false;
            }
            else
            {
                AddToList(r_msg, MsgType.Successful);
                ShowTestResult(true);
                // Spaces are stripped so that ShowAllBand's comma split gives clean numeric
                // fields; `1, 0, 5` becomes `1,0,5`.
                string bandR = r_data.Replace(" ", "");
                txtReadBand.Text = bandR;
                // The write box is seeded with the current device value, so edits start from what
                // the device reports.
                txtWriteBand.Text = bandR;
                // Write becomes available only after a successful read.
                btnWrite.Enabled = true;
                return true;
            }
        }
        #endregion
        /// <summary>
        /// 写入Band
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            lvwMsg.Items.Clear();
            string r_msg = string.Empty;
            string r_Data = txtWriteBand.Text;
            // Passed to `service.WriteBand` to pick its handling when the type field reads exactly
            // `1802`.
            bool is1802 = false;
            if (txtType.Text == "1802")
            {
                is1802 = true;
            }
            string[] bandFields = r_Data.Split(',');
            // On Qualcomm, an 8-field string gets `,0` appended, so the device receives 9 fields
            // with a zero extension mask.
            if (Global.platformType == PlatformType.Qualcomm)
            {
                // `bandFields` is not split again after the append, so the later 5G check still
                // counts the fields as typed.
                if (bandFields.Length == 8)
                {
                    r_Data += ",0";
                }
            }
            // The 5G layout needs exactly 13 fields, matching the indices ShowBand_5G reads. Any
            // other count is logged and nothing is written.
            if (comboBox1.SelectedIndex == 1 && bandFields.Length != 13)
            {
                AddToList("5G Band长度异常...", MsgType.Error);
                return;
            }
            // The empty second argument and the `is1802` flag are passed through unchanged; on
            // failure the display is left as it was.
            if (!service.WriteBand(r_Data, "", ref r_msg, is1802))
            {
                ShowTestResult(false);
                AddToList(r_msg, MsgType.Error);
            }
            else
            {
                ShowTestResult(true);
                AddToList(r_msg, MsgType.Successful);
                //读取Band
                string band = "";
                // After a successful write the device is read again, so the text boxes and
                // checkboxes show what the device now reports, not the text that was sent.
                if (!service.ReadBAND(ref band, ref r_msg))
                {
                    AddToList(r_msg, MsgType.Error);
                    return;
                }
                else
                {
                    AddToList(r_msg, MsgType.Successful);
                    string bandR = band.Replace(" ", "");
                    txtReadBand.Text = bandR;
                    txtWriteBand.Text = bandR;
                    // An empty read-back leaves the checkboxes as they were.
                    if (!string.IsNullOrEmpty(bandR))
                    {
                        ShowAllBand(bandR);
                    }
                }
            }
        }

        /// <summary>
        /// 模式变化时需要处理的动作
        /// </summary>
        private void Mode_CheckedChanged(object sender, EventArgs e)
        {
            // Empty write text means no read has succeeded yet, so radio-button changes during
            // startup or before a read update nothing.
            if (string.IsNullOrEmpty(txtWriteBand.Text))
                return;
            // On Altair/Fibocom platforms the mode group is disabled by InitUI, so mode changes
            // are not mapped here.
            if (Global.platformType != PlatformType.AltairFM && Global.platformType != PlatformType.FibocomMPCIe)
            {
                // The checks are independent `if` statements; since the radio buttons share one
                // group, only one matches and it sets the mode code.
                if (this.rbtnGSM.Checked) //GSM模式
                    Band["Mode"] = 0;
                if (this.rbtnUTMS.Checked) //WCDMA模式
                    Band["Mode"] = 1;
                if (this.rbtnGSMUTMS0.Checked) //GSM/WCDMA(GSM 优先）
                    Band["Mode"] = 2;
                if (this.rbtnGSMUTMS1.Checked) //GSM/WCDMA(WCDMA 优先）
                    Band["Mode"] = 3;
                if (this.rbtnGSMUTMS2.Checked) //GSM/WCDMA(auto)
                    Band["Mode"] = 4;
                if (this.rbtnLTE.Checked) //LTE模式
                    Band["Mode"] = 5;
                if (this.rbtnGSMLTE0.Checked) //GSM/LTE(GSM 优先）
                    Band["Mode"] = 6;
                if (this.rbtnGSMLTE1.Checked) //GSM/LTE(LTE 优先）
                    Band["Mode"] = 7;
                if (this.rbtnGSMLTE2.Checked) //GSM/LTE(Auto)
                    Band["Mode"] = 8;
                if (this.rbtnUTMSLTE0.Checked) //UTMS/LTE(UTMS 优先）
                    Band["Mode"] = 9;
                if (this.rbtnUTMSLTE1.Checked) //UTMS/LTE(LTE 优先）
                    Band["Mode"] = 10;
                if (this.rbtnUTMSLTE2.Checked) //UTMS/LTE(Auto)
                    Band["Mode"] = 11;
                if (this.rbtnTRIP0.Checked) //GSM/UTMS/LTE(G->U->L)
                    Band["Mode"] = 12;
                if (this.rbtnTRIP1.Checked) //GSM/UTMS/LTE(U->L->G)
                    Band["Mode"] = 13;
                if (this.rbtnTRIP2.Checked) //GSM/UTMS/LTE(L->U->G)
                    Band["Mode"] = 14;
                if (this.rbtnTRIP3.Checked) //GSM/UTMS/LTE(Auto)
                    Band["Mode"] = 15;
                // Runs after `Band["Mode"]` holds the new code, so UpdateBand sees the current
                // selection.
                UpdateBand();
            }
        }
    }
}
