/*
 * Sets up the band form when it loads and tracks whether a listed module's serial port is
 * connected. Load fills the band table, UI and settings, prepares the two-column message list and
 * selects 4G. It then starts a USB watcher and a background thread that looks for a module already
 * plugged in. USB events pass from USBEventHandler through InvokeShowStatus to SetComStatusByPVid,
 * which shares BIsInserted and Global.serialsConfig.portName with the start-up thread and updates
 * the LED and the message list. AddToList and ShowComLed hand their UI work to the UI thread
 * through Invoke, because these callers run off it.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Notion.ProductionTools;
using Notion.ProductionTools.AllEnum;
using Splash.IO.PORTS;

namespace BandEngine
{
    public partial class FrmMain
    {
        #region 加载/关闭
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // InitBandDic runs before the UI is set up, so Band has its keys before any band
            // handler can fire.
            InitBandDic();
            InitUI();
            GetConfig();
            Load_Menu(Global.language);

            lvwMsg.View = View.Details;
            lvwMsg.Columns.Add("time", 100, HorizontalAlignment.Left);
            lvwMsg.Columns.Add("Msg", 370, HorizontalAlignment.Left);

            // Setting index 0 raises comboBox1_SelectedIndexChanged only if the index actually
            // changes; btnWrite is disabled again below so it is off in either case.
            comboBox1.SelectedIndex = 0;
            btnWrite.Enabled = false;
            // 平台 (模块型号; 1802 = ASR1802, 写入时只写 8 个字段)
            txtType.Text = SystemConfig.GetConfigData("moduleType", Global.platformType.ToString());

            // Both callbacks are USBEventHandler, which tells an inserted device from a removed
            // one by the WMI event class name.
            m_ezUSB.AddUSBEventWatcher(USBEventHandler, USBEventHandler, new TimeSpan(0, 0, 1));
            // A background thread cannot keep the process alive after the form closes; ShowComMode
            // reaches the UI only through Invoke.
            Thread thread = new Thread(ShowComMode);
            thread.IsBackground = true;
            thread.Start();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.OK == MessageBox.Show(Global.language.msgLan.CloseApp, "information", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                // Unsubscribing before the close goes on keeps the confirmation from being asked
                // again if FormClosing is raised once more.
                FormClosing -= this.FrmMain_FormClosing;
                e.Cancel = false;
                return;
            }
            e.Cancel = true;
        }
        #endregion

        #region 信息与结果
        /// <summary>
        /// 显示信息: 时间 + 内容, 错误为红色
        /// </summary>
        public void AddToList(string text, MsgType type)
        {
            // Invoke runs the block on the UI thread and waits for it, so watcher and background
            // threads can call AddToList; the log line is then written on the caller's thread.
            Invoke(new EventHandler((s, i) =>
            {
                // Time stamp such as 14:03:07 512, milliseconds after a space.
                ListViewItem msgItem = new ListViewItem { Text = DateTime.Now.ToString("HH:mm:ss fff") };
                msgItem.SubItems.Add(text);
                if (type == MsgType.Error)
                {
                    msgItem.ForeColor = Color.Red;
                }
                else if (type == MsgType.Successful)
                {
                    msgItem.ForeColor = Color.Green;
                }
                else
                {
                    msgItem.ForeColor = Color.Black;
                }
                lvwMsg.Items.Add(msgItem);
                lvwMsg.Items[lvwMsg.Items.Count - 1].EnsureVisible();
            }));
            // Only MsgType.Error logs at Error level; Successful and every other type log as Info.
            Global.logger.Log(type == MsgType.Error ? NLog.LogLevel.Error : NLog.LogLevel.Info, text);
        }

        /// <summary>
        /// 显示 PASS/FAIL
        /// </summary>
        private void ShowTestResult(bool passed)
        {
            // Uses no Invoke, so it must be called on the UI thread.
            Bitmap image = new Bitmap(pBox.Width, pBox.Height);
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 11F, FontStyle.Bold))
            {
                g.Clear(passed ? Color.LimeGreen : Color.Red);
                TextRenderer.DrawText(g, passed ? "PASS" : "FAIL", font, new Rectangle(0, 0, image.Width, image.Height),
                    Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            pBox.Image?.Dispose(); // 上一次的结果图
            pBox.Image = image;
        }
        #endregion

        #region 串口 (USB 插拔)
        /// <summary>
        /// True while a listed module's COM port is taken as connected; shared by the USB event
        /// thread, the start-up thread and SetComStatusByPVid.
        /// </summary>
        public bool BIsInserted { get; set; }

        private void USBEventHandler(object sender, EventArrivedEventArgs e)
        {
            // Creation events are handled only while nothing is connected and deletion events only
            // while something is, so a repeated event for the current state is ignored.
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

        private void InvokeShowStatus(EventArrivedEventArgs e)
        {
            USBControllerDevice[] usbDevices = USB.WhoUSBControllerDevice(e);
            foreach (USBControllerDevice device in usbDevices)
            {
                // The ID is the text between the first and the last pair of backslashes in the
                // Dependent path; the loop stops at the first device SetComStatusByPVid accepts.
                int start = device.Dependent.IndexOf("\\\\") + 2;
                int end = device.Dependent.LastIndexOf("\\\\");
                string PVID = device.Dependent.Substring(start, end - start);
                if (SetComStatusByPVid(PVID))
                    break;
            }
        }

        /// <summary>
        /// 模块 (USB 标识 VID) 插入: 取其串口, 亮绿灯; 拔出: 清除串口, 亮红灯
        /// </summary>
        private bool SetComStatusByPVid(string VID)
        {
            // Returns false for IDs not in PvidList so InvokeShowStatus keeps looking; every
            // listed ID returns true, even when no port is found.
            if (!Global.typeHolder.PvidList.Contains(VID))
                return false;
            // The call toggles the state whichever event brought it here; USBEventHandler's state
            // checks keep the direction right.
            if (!BIsInserted)
            {
                // A port name already containing "COM", as set by ShowComMode, is kept; otherwise
                // it is looked up from the ID, and only a result containing "COM" marks the module
                // inserted.
                if (-1 == Global.serialsConfig.portName.IndexOf("COM"))
                {
                    Global.serialsConfig.portName = Global.GetSystemPortName(VID);
                }
                if (-1 != Global.serialsConfig.portName.IndexOf("COM"))
                {
                    BIsInserted = true;
                    ShowComLed(true);
                    AddToList(Global.language.msgLan.SerialConnect + ": " + Global.serialsConfig.portName, MsgType.Successful);
                }
            }
            else
            {
                BIsInserted = false;
                Global.serialsConfig.portName = string.Empty;
                ShowComLed(false);
                AddToList(Global.language.msgLan.SerialDisConnect, MsgType.Error);
            }
            return true;
        }

        /// <summary>
        /// 启动时查找已接入模块的串口
        /// </summary>
        private void ShowComMode()
        {
            // Runs on the background thread from FrmMain_Load: the LED starts red, and only when
            // some serial port exists does it ask for the port of any listed ID; finding both port
            // and ID marks it connected through SetComStatusByPVid.
            ShowComLed(false);

            string[] portlist = SerialPort.GetPortNames();
            string PVID = "";

            if (portlist.Length != 0)
            {
                Global.serialsConfig.portName = Global.GetSystemPortName(Global.typeHolder.PvidList, ref PVID);

                if (!string.IsNullOrEmpty(PVID) && !string.IsNullOrEmpty(Global.serialsConfig.portName))
                {
                    SetComStatusByPVid(PVID);
                }
            }
        }

        /// <summary>
        /// 串口指示灯: 绿 = 已连接, 红 = 未连接
        /// </summary>
        private void ShowComLed(bool connected)
        {
            // The bitmap is drawn on the calling thread; only the swap of pictureBox_com.Image
            // goes through Invoke.
            Bitmap image = new Bitmap(pictureBox_com.Width, pictureBox_com.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using (Brush brush = new SolidBrush(connected ? Color.LimeGreen : Color.Red))
                {
                    g.FillEllipse(brush, 6, 5, 30, 30);
                }
            }
            Invoke(new EventHandler((s, i) =>
            {
                pictureBox_com.Image?.Dispose(); // 上一次的指示灯图
                pictureBox_com.Image = image;
            }));
        }
        #endregion
    }
}
