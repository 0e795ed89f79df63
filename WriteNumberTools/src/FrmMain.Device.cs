/*
 * Device commands, port and network monitoring, the File menu and shutdown for the main form. Each
 * button routes through FuncCall to a small wrapper that calls the platform service and reports
 * through Result. Serial-port state lives in Global.serialsConfig.portName and Global.USBInsert,
 * and SetComStatus is the only writer here. Both the WMI USB event handler and the startup scan
 * feed it. ShowSSHMode loops, polling the SSH gateway until the form is disposed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NLog;
using Notion.ProductionTools;
using Notion.ProductionTools.Languages;
using Notion.ProductionTools.upgrade;
using Splash.IO.PORTS;

namespace WriteNumberTools
{
    public partial class FrmMain
    {
        #region 设备控制

        private void Button_restart_Click(object sender, EventArgs e)
        {
            FuncCall(button_restart, Restart);
        }

        private void Button_reset_Click(object sender, EventArgs e)
        {
            FuncCall(button_reset, Reset);
        }

        private void Button_productmode_Click(object sender, EventArgs e)
        {
            FuncCall(button_productmode, SetProductMode);
        }

        private void Button_noproductmode_Click(object sender, EventArgs e)
        {
            FuncCall(button_noproductmode, SetNonProductMode);
        }

        private void Button_readmode_Click(object sender, EventArgs e)
        {
            FuncCall(button_readmode, ReadMode);
        }

        private void BtnATUnlock_Click(object sender, EventArgs e)
        {
            FuncCall(btnATUnlock, ATUnlock);
        }

        private void BtnOpenSSH_Click(object sender, EventArgs e)
        {
            // The lambda adapts SetSSH(bool, ref string) to the CallDelegate shape that FuncCall
            // expects.
            FuncCall(btnOpenSSH, (ref string msg) => SetSSH(true, ref msg));
        }

        private void BtnCloseSSH_Click(object sender, EventArgs e)
        {
            FuncCall(btnCloseSSH, (ref string msg) => SetSSH(false, ref msg));
        }

        private void BtnCheckSSH_Click(object sender, EventArgs e)
        {
            FuncCall(btnCheckSSH, (ref string msg) =>
            {
                bool open = false;
                // Only msg is used afterwards: it goes to lblCPEMsg and to the message list. The
                // open flag filled in by the service is not displayed.
                bool ok = service.ReadSSH(ref open, ref msg);
                lblCPEMsg.Text = msg;
                return Result(ok, msg);
            });
        }

        private bool Restart(ref string msg)
        {
            return Result(service.Restart(ref msg), msg);
        }

        /// <summary>
        /// 恢复出厂, 然后等待 ResetWaitTime 秒
        /// </summary>
        private bool Reset(ref string msg)
        {
            // A failed reset returns at once, so the wait countdown only runs after the module
            // accepted the command.
            if (!Result(service.Reset(ref msg), msg))
            {
                return false;
            }
            int wait;
            // ResetWaitTime is read as whole seconds. Text that is not a number, or a value of
            // zero or less, skips the countdown, and the method still returns true.
            if (int.TryParse(Global.appConfig.ResetWaitTime, out wait) && wait > 0)
            {
                CountDownReset(wait);
            }
            return true;
        }

        private bool SetProductMode(ref string msg)
        {
            return Result(service.SetProductMode(ref msg), msg);
        }

        private bool SetNonProductMode(ref string msg)
        {
            return Result(service.SetNonProductMode(ref msg), msg);
        }

        private bool ReadMode(ref string msg)
        {
            AllEnum.ProductionModeType mode = AllEnum.ProductionModeType.INVALID;
            bool ok = service.ReadMode(ref mode, ref msg);
            // On success the mode enum's name is appended to the service message, for example msg
            // + "INVALID" when nothing better was read.
            return Result(ok, ok ? msg + mode : msg);
        }

        /// <summary>
        /// AT 解锁: 密码由模块 IMEI 与设置中的密钥 KingKey 算出 (ATCmdUnLock 为 YES 时)
        /// </summary>
        private bool ATUnlock(ref string msg)
        {
            // Only the exact string "YES" enables unlocking. Any other value logs a warning and
            // returns true, so the button shows success without contacting the module.
            if (!"YES".Equals(Global.appConfig.ATCmdUnLock))
            {
                AddToList("ATCmdUnLock Config  is Closed.", AllEnum.MsgType.Warning);
                return true;
            }
            string imei = "";
            if (!service.ReadIMEI(ref imei, ref msg))
            {
                return Result(false, msg);
            }
            // The password comes from the IMEI read just before and the configured KingKey, using
            // PasswordBit.six. A failed IMEI read stops before any password is built.
            string pwd = Global.PasswordByIMEI(imei, AllEnum.PasswordBit.six, Global.appConfig.KingKey, string.Empty);
            return Result(service.CheckATValid(pwd, ref msg), msg);
        }

        private bool SetSSH(bool open, ref string msg)
        {
            bool ok = service.SetSSH(open, ref msg);
            lblCPEMsg.Text = msg;
            return Result(ok, msg);
        }
        #endregion

        #region 端口与网络状态

        /// <summary>
        /// USB 插拔 (WMI): 按 VID/PID 找到模块的串口
        /// </summary>
        private void USBEventHandler(object sender, EventArrivedEventArgs e)
        {
            // WMI delivers creation events for insertion; any other event class here is treated as
            // removal.
            bool inserted = e.NewEvent.ClassPath.ClassName == "__InstanceCreationEvent";
            foreach (USBControllerDevice device in USB.WhoUSBControllerDevice(e))
            {
                // The text between the first and the last escaped backslash pair in Dependent is
                // taken as the VID/PID. For example, "...\\VID_2C7C&PID_0125\\xyz" yields
                // "VID_2C7C&PID_0125". Dependent must contain two such pairs, or Substring gets a
                // negative length and throws.
                int start = device.Dependent.IndexOf("\\\\") + 2;
                int end = device.Dependent.LastIndexOf("\\\\");
                string pvid = device.Dependent.Substring(start, end - start);
                if (Global.typeHolder.PvidList.Contains(pvid))
                {
                    // On removal an empty port name is passed, which SetComStatus treats as
                    // disconnected. The loop stops at the first listed module found.
                    SetComStatus(inserted ? Global.GetSystemPortName(pvid) : string.Empty);
                    break;
                }
            }
        }

        /// <summary>
        /// 启动时查找模块的串口
        /// </summary>
        private void ShowComMode()
        {
            string pvid = "";
            // The VID/PID found is not used further; only the port name matters here.
            SetComStatus(Global.GetSystemPortName(Global.typeHolder.PvidList, ref pvid));
        }

        /// <summary>
        /// 串口接入 (portName 非空) 或断开
        /// </summary>
        private void SetComStatus(string portName)
        {
            bool inserted = !string.IsNullOrEmpty(portName);
            // Repeated events for the same state and port return early, so no second wait and no
            // duplicate message occur.
            if (inserted == Global.USBInsert && portName == Global.serialsConfig.portName)
            {
                return;
            }
            if (inserted)
            {
                int wait;
                // COMWaitTime is in seconds. The sleep blocks the calling thread (the WMI event
                // thread or the startup caller) to let the new port settle before it is published.
                if (int.TryParse(Global.appConfig.COMWaitTime, out wait) && wait > 0)
                {
                    Thread.Sleep(wait * 1000);
                }
            }
            Global.serialsConfig.portName = portName;
            Global.USBInsert = inserted;
            // This can run on the WMI event thread, so control changes are marshalled to the UI
            // thread.
            Invoke(new EventHandler((s, i) =>
            {
                pictureBox_com.Image = inserted ? Resource.greenLed : Resource.redLed;
                // The channel box reads "AT" while a serial port is present and "SSH" otherwise.
                txtSSHVer.Text = inserted ? "AT" : "SSH";
            }));
            ShowStatus("端口:" + portName + "    ", lblStatusCom);
            AddToList(inserted ? "Serial port connected: " + portName : "Serial port disconnected.", inserted ? AllEnum.MsgType.Pass : AllEnum.MsgType.Warning);
        }

        /// <summary>
        /// 网络状态: 每 2 秒连一次 sshGateway:sshPort, 指示灯红/绿
        /// </summary>
        private void ShowSSHMode()
        {
            // A null start makes the first pass always set the LED and log, whatever the state.
            bool? last = null;
            // This loop blocks its thread until the form is disposed, sleeping 2 s per pass. UI
            // updates go through Invoke.
            while (!IsDisposed && !Disposing)
            {
                bool online = false;
                // With no gateway configured the state stays offline and no connection is tried.
                if (!string.IsNullOrEmpty(Global.sshConfig.Gateway))
                {
                    using (TcpClient client = new TcpClient())
                    {
                        try
                        {
                            // Wait(1000) returns false after one second without a connection.
                            // Failed connects surface from Wait as exceptions and count as
                            // offline.
                            online = client.ConnectAsync(Global.sshConfig.Gateway, Global.sshConfig.port).Wait(1000) && client.Connected;
                        }
                        catch (Exception)
                        {
                            online = false;
                        }
                    }
                }
                // The LED is redrawn and a log line written only when the state flips, not on
                // every poll.
                if (online != last)
                {
                    last = online;
                    try
                    {
                        Invoke(new EventHandler((s, i) => picture_netstate.Image = online ? Resource.greenLed : Resource.redLed));
                    }
                    catch (Exception) when (IsDisposed || Disposing)
                    {
                        return;
                    }
                    Global.logger.Log(LogLevel.Info, "Network " + Global.sshConfig.Gateway + ":" + Global.sshConfig.port + (online ? " online" : " offline"));
                }
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// 联机指示灯, 状态栏显示项目与批次
        /// </summary>
        private void ShowJointMode()
        {
            // With joint test mode off, the project/batch label is blanked.
            pictureBox_joint.Image = Global.jointConfig.JointTestMode ? Resource.greenLed : Resource.redLed;
            toolPrj.Text = Global.jointConfig.JointTestMode ? Global.jointConfig.ProjectName + " " + Global.jointConfig.Batch : "";
        }
        #endregion

        #region 菜单

        private void Load_Menu(Language language)
        {
            // Menu texts come from the language object after LoadMenu. Each call appends five new
            // items to File, so calling it twice duplicates them.
            language.LoadMenu();
            MeunLan meunLan = language.menuLan;
            MenuItemFile.Text = meunLan.menuFile;
            MenuItemAbout.Text = meunLan.menuAbout;
            AddMenu(meunLan.ConfigFile, OpenConfig_Click);
            AddMenu(meunLan.AsyncConfig, AsyncConfig_Click);
            AddMenu(meunLan.OpenLog, OpenLog_Click);
            AddMenu(meunLan.OpenWorkPath, OpenWorkPath_Click);
            AddMenu(meunLan.ATCmd, FrmCmd_Click);
        }

        private void AddMenu(string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += click;
            MenuItemFile.DropDownItems.Add(item);
        }

        /// <summary>
        /// 用记事本打开设置文件
        /// </summary>
        private void OpenConfig_Click(object sender, EventArgs e)
        {
            StartProcess("notepad.exe", SystemConfig.FileName);
        }

        /// <summary>
        /// 重新读取设置文件
        /// </summary>
        private void AsyncConfig_Click(object sender, EventArgs e)
        {
            // The order matters: the file is re-read first, then the settings panel and the
            // counters are redrawn from the new values.
            GetConfig();
            ShowConfig();
            ShowCount();
            AddToList("Config reloaded: " + SystemConfig.FileName, AllEnum.MsgType.Pass);
        }

        private void OpenLog_Click(object sender, EventArgs e)
        {
            string logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            // This does nothing if the folder exists. It ensures Explorer opens a real folder the
            // first time.
            Directory.CreateDirectory(logPath);
            StartProcess("explorer.exe", logPath);
        }

        private void OpenWorkPath_Click(object sender, EventArgs e)
        {
            StartProcess("explorer.exe", Global.workPath);
        }

        /// <summary>
        /// AT 指令窗口
        /// </summary>
        private void FrmCmd_Click(object sender, EventArgs e)
        {
            new FrmCmd().Show(this);
        }

        /// <summary>
        /// 在线升级: 从设置 UpgradeAddress (网址或共享文件夹) 取比本工具新的版本 (同 003)
        /// </summary>
        private void 在线升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string msg = "";
            // The configured address and this assembly's version are passed to the upgrade
            // routine. Its message is logged green on success and red otherwise.
            bool re = Upgrade.Update(SystemConfig.GetConfigData("UpgradeAddress", string.Empty, true), Assembly.GetExecutingAssembly().GetName().Version.ToString(), ref msg);
            AddToList(msg, re ? AllEnum.MsgType.Pass : AllEnum.MsgType.Fail);
        }

        private void StartProcess(string fileName, string arguments)
        {
            try
            {
                // The argument is wrapped in quotes so a path with spaces stays one argument.
                // Start failures, such as a missing program, are caught and logged.
                Process.Start(new ProcessStartInfo { FileName = fileName, Arguments = "\"" + arguments + "\"", UseShellExecute = false });
            }
            catch (Exception ex)
            {
                AddToList(fileName + ": " + ex.Message, AllEnum.MsgType.Fail);
            }
        }
        #endregion

        #region 关闭

        /// <summary>
        /// 关闭前保存计数
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The counters are saved before the form goes away, so counts from the last unit are
            // kept.
            SaveCount();
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The USB watcher is removed first. Environment.Exit then ends the whole process,
            // including the still-running network polling loop.
            m_ezUSB.RemoveUSBEventWatcher();
            Environment.Exit(0);
        }
        #endregion
    }
}
