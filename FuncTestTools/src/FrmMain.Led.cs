/*
 * Runs single function tests on a connected unit and records their outcomes. The tests cover LED
 * on/off with an operator or camera verdict, USB mode switching, UART AT probes, charge current,
 * chip ID and internal version reads, plus fixed relay frames sent over a serial port. Most button
 * handlers pass a bool(ref string msg) method to FuncCall. Those methods call the shared service,
 * log through AddToList and write results into the shared data dictionary, which WriteToAccess
 * later stores in a PASS or FAIL Access file. The LED waits poll the LedPass/LedFail flags, which
 * buttons or number keys set while Application.DoEvents pumps the UI thread.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Config;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace FuncTestTools
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Lights the LEDs named in the semicolon-separated LedContents setting, then waits for an
		/// operator verdict if a wait time is configured. The result is true only when m_led ends
		/// as "PASS", and that final text is also stored in data["LED"].
		/// </summary>
		private bool LedOn(ref string msg)
		{
			// Both verdict flags are cleared first so that a click left over from an earlier run
			// cannot end this countdown at once.
			LedPass = (LedFail = false);
			msg = (m_led = "");
			string[] ledContents = Global.funcTestCfg.LedContents.Split(new char[]
			{
			';'
			});
			bool success = this.service.LedOn(ref m_led, ref msg, ledContents);
			// When the service call fails, neither wait branch runs, so m_led stays "FAIL" and the
			// method returns false.
			if (!success)
			{
				m_led = "FAIL";
				this.AddToList(msg, AllEnum.MsgType.Error);
			}
			else if (Global.appConfig.ledtesthelptips == "YES")
			{
				// LedHelpFunc runs on its own thread for as long as the countdown lasts; the
				// thread is ended once the wait finishes.
				Thread tipsThread = new Thread(LedHelpFunc);
				tipsThread.Start();
				int ledTestWaitTime = Global.funcTestCfg.GetLedTestWaitTime();
				// With a wait time of zero or less, the LED is passed at once without asking the
				// operator.
				if (ledTestWaitTime > 0)
				{
					this.AddToList("正在进行led灯测试.....", AllEnum.MsgType.Hint);
					int cycliclightingled = Global.funcTestCfg.GetCycliclightingled();
					int secondsLit = 0;
					for (int i = ledTestWaitTime; i > 0; i--)
					{
						// This re-sends the LED command every cycliclightingled seconds. For
						// example, with a cycle of 3, secondsLit goes 0→1→2; on the third pass 2 %
						// 3 == 2, so the command is re-sent and the counter resets. A cycle of 1
						// re-sends every second, and 0 or less never re-sends.
						if (cycliclightingled > 0 && secondsLit % Global.funcTestCfg.GetCycliclightingled() == cycliclightingled - 1)
						{
							this.service.LedOn(ref m_led, ref msg, ledContents);
							secondsLit = 0;
						}
						else
						{
							secondsLit++;
						}
						this.txtLed.Text = ((i >= 0) ? i.ToString() : null);
						Thread.Sleep(1000);
						// DoEvents lets the Pass/Fail buttons and the 3/4 keys run during the loop
						// so they can set LedPass or LedFail.
						Application.DoEvents();
						if (LedFail || LedPass)
						{
							if (LedPass)
							{
								m_led = "PASS";
							}
							else
							{
								m_led = "FAIL";
								success = false;
							}
							break;
						}
					}
				}
				else
				{
					m_led = "PASS";
				}
				tipsThread.Abort();
			}
			else
			{
				// Same countdown as the help-tips branch, but without the helper thread.
				int ledTestWaitTime = Global.funcTestCfg.GetLedTestWaitTime();
				if (ledTestWaitTime > 0)
				{
					this.AddToList("正在进行led灯测试.....", AllEnum.MsgType.Hint);
					int cycliclightingled = Global.funcTestCfg.GetCycliclightingled();
					int secondsLit = 0;
					for (int j = ledTestWaitTime; j > 0; j--)
					{
						if (cycliclightingled > 0 && secondsLit % Global.funcTestCfg.GetCycliclightingled() == cycliclightingled - 1)
						{
							this.service.LedOn(ref m_led, ref msg, ledContents);
							secondsLit = 0;
						}
						else
						{
							secondsLit++;
						}
						this.txtLed.Text = ((j >= 0) ? j.ToString() : null);
						Thread.Sleep(1000);
						Application.DoEvents();
						if (LedFail || LedPass)
						{
							if (LedPass)
							{
								m_led = "PASS";
							}
							else
							{
								m_led = "FAIL";
								success = false;
							}
							break;
						}
					}
				}
				else
				{
					m_led = "PASS";
				}
			}
			// The result comes only from m_led. If the countdown runs out with no verdict, the
			// outcome is whatever text the service call left in m_led.
			success = "PASS".Equals(m_led);
			if (success)
			{
				msg = Global.language.msgLan.LedOnSucc;
				AddToList(Global.language.msgLan.LedOnSucc, AllEnum.MsgType.Note);
			}
			else
			{
				msg = Global.language.msgLan.LedOnFail;
				AddToList(Global.language.msgLan.LedOnFail, AllEnum.MsgType.Error);
			}
			txtLed.Text = m_led;
			data["LED"] = m_led;
			return success;
		}

		/// <summary>
		/// Lights the LEDs and then captures a camera image. Callers treat the returned msg as the
		/// path of the captured sample. Capture is skipped when lighting fails.
		/// </summary>
		private bool LedOnCamera(ref string msg)
		{
			msg = "";
			AddToList("正在获取点亮led灯样本.....", AllEnum.MsgType.Tip);
			string[] ledContents = Global.funcTestCfg.LedContents.Split(new char[]
			{
				';'
			});
			bool success = this.service.LedOn(ref this.m_led, ref msg, ledContents);
			if (success)
			{
				success = Camera.Capture(ref msg);
			}
			if (!success)
			{
				AddToList(msg, AllEnum.MsgType.Error);
			}
			return success;
		}

		private void BtnLedOff_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnLedOff, new FrmMain.CallDelegate(this.LedOff), false);
		}

		/// <summary>
		/// Turns the LEDs off and waits for an operator verdict in the same way LedOn does. The log
		/// messages are written inside the loop, and data["LED"] is not updated here.
		/// </summary>
		private bool LedOff(ref string msg)
		{
			LedPass = (LedFail = false);
			msg = (m_led = "");
			string[] ledContents = Global.funcTestCfg.LedContents.Split(new char[]
			{
			';'
			});
			bool success = this.service.LedOff(ref m_led, ref msg, ledContents);
			// Unlike LedOn, a service failure still goes through the countdown. The method still
			// returns false because success is never set again.
			if (!success)
			{
				m_led = "FAIL";
				this.AddToList(msg, AllEnum.MsgType.Error);
			}
			int ledTestWaitTime = Global.funcTestCfg.GetLedTestWaitTime();
			if (ledTestWaitTime > 0)
			{
				int cycliclightingled = Global.funcTestCfg.GetCycliclightingled();
				int secondsLit = 0;
				for (int i = ledTestWaitTime; i > 0; i--)
				{
					// Same re-send timing as LedOn, except the repeated command is LedOff.
					if (cycliclightingled > 0 && secondsLit % Global.funcTestCfg.GetCycliclightingled() == cycliclightingled - 1)
					{
						this.service.LedOff(ref m_led, ref msg, ledContents);
						secondsLit = 0;
					}
					else
					{
						secondsLit++;
					}
					this.txtLed.Text = ((i >= 0) ? i.ToString() : null);
					Thread.Sleep(1000);
					Application.DoEvents();
					if (LedFail || LedPass)
					{
						if (LedPass)
						{
							m_led = "PASS";
							AddToList(Global.language.msgLan.LedOffSucc, AllEnum.MsgType.Note);
						}
						else
						{
							m_led = "FAIL";
							AddToList(Global.language.msgLan.LedOffFail, AllEnum.MsgType.Error);
						}
						break;
					}
				}
			}
			else if (success)
			{
				m_led = "PASS";
				AddToList(msg, AllEnum.MsgType.Note);
			}
			// If the countdown expires with no button or key verdict, the test is marked FAIL.
			if (ledTestWaitTime > 0 && !LedFail && !LedPass)
			{
				m_led = "FAIL";
				AddToList(Global.language.msgLan.LedOffFail, AllEnum.MsgType.Error);
			}
			this.txtLed.Text = m_led;
			return success && "PASS".Equals(m_led);
		}

		/// <summary>
		/// Captures a lit-LED image and checks it with TestSampleImageProjectInfo, passing
		/// ithreshold and bDebug through unchanged. It makes at most three attempts and stops at
		/// the first success. For example, a failed first attempt and a passing second one end
		/// after two captures.
		/// </summary>
		private bool LedOnekeyTestCamera(ref string msg, int ithreshold, bool bDebug)
		{
			LedPass = (LedFail = false);
			msg = (m_led = "");
			int attempts = 0;
			bool result = false;
			bool retry;
			do
			{
				attempts++;
				string samplePath = "";
				if (!LedOnCamera(ref samplePath))
				{
					AddToList(Global.language.msgLan.LedOffFail, AllEnum.MsgType.Error);
				}
				// Waits one second after capture before checking whether the sample file exists.
				Thread.Sleep(1000);
				if (!File.Exists(samplePath))
				{
					AddToList("获取LED 测试样本失败!", AllEnum.MsgType.Error);
				}
				else
				{
					result = TestSampleImageProjectInfo(samplePath, ithreshold, bDebug);
				}
				// Loops while there is no pass and fewer than three attempts have run; when
				// attempts reaches 3, the loop ends.
				retry = (!result && attempts < 3);
			}
			while (retry);
			if (!result)
			{
				m_led = "FAIL";
				AddToList("led检测状态与预期不符", AllEnum.MsgType.Error);
			}
			else
			{
				m_led = "PASS";
			}
			result = "PASS".Equals(m_led);
			if (result)
			{
				msg = Global.language.msgLan.LedCameraTestSucc;
				AddToList(Global.language.msgLan.LedCameraTestSucc, AllEnum.MsgType.Note);
			}
			else
			{
				msg = Global.language.msgLan.LedCameraTestFail;
				AddToList(Global.language.msgLan.LedCameraTestFail, AllEnum.MsgType.Error);
			}
			txtLed.Text = m_led;
			data["LED"] = m_led;
			return result;
		}

		/// <summary>
		/// Three-attempt camera check like LedOnekeyTestCamera, but the image is judged by
		/// TestAllLedOnEx using the ledTypes list and the bLedVertical orientation flag.
		/// </summary>
		private bool LedOnekeyTestCameraAI(ref string msg, bool bDebug, bool bLedVertical)
		{
			LedPass = (LedFail = false);
			msg = (m_led = "");
			bool result = false;
			string ledTypes = "1,1,1,1,1";
			// When the PowerGreen config value is "YES", the first entry of the list changes from
			// 1 to 2.
			if ("YES".Equals(SystemConfig.GetConfigData("PowerGreen", string.Empty, true)))
			{
				ledTypes = "2,1,1,1,1";
			}
			int attempts = 0;
			bool retry;
			do
			{
				attempts++;
				string samplePath = "";
				if (!LedOnCamera(ref samplePath))
				{
					AddToList(Global.language.msgLan.LedOffFail, AllEnum.MsgType.Error);
				}
				Thread.Sleep(1000);
				AddToList("已获取点亮led灯样本", AllEnum.MsgType.Tip);
				Global.logger.Info("已获取点亮led灯样本");
				// A missing sample file writes FAIL to the UI and data straight away. A later
				// attempt can still pass, and the block after the loop then overwrites these
				// values.
				if (!File.Exists(samplePath))
				{
					AddToList("获取LED 测试样本失败!", AllEnum.MsgType.Error);
					Global.logger.Info("获取LED 测试样本失败!");
					m_led = "FAIL";
					msg = Global.language.msgLan.LedCameraTestFail;
					AddToList(Global.language.msgLan.LedCameraTestFail, AllEnum.MsgType.Error);
					txtLed.Text = m_led;
					data["LED"] = m_led;
				}
				else
				{
					result = TestAllLedOnEx(samplePath, ledTypes, 0.0001, bDebug, bLedVertical);
				}
				retry = (!result && attempts < 3);
			}
			while (retry);
			if (!result)
			{
				m_led = "FAIL";
				AddToList("led 全亮状态与预期不符", AllEnum.MsgType.Error);
			}
			else
			{
				m_led = "PASS";
				AddToList("led 全亮状态与预期一致", AllEnum.MsgType.Note);
			}
			result = "PASS".Equals(m_led);
			if (result)
			{
				msg = Global.language.msgLan.LedCameraTestSucc;
				AddToList(Global.language.msgLan.LedCameraTestSucc, AllEnum.MsgType.Note);
			}
			else
			{
				msg = Global.language.msgLan.LedCameraTestFail;
				AddToList(Global.language.msgLan.LedCameraTestFail, AllEnum.MsgType.Error);
			}
			txtLed.Text = m_led;
			data["LED"] = m_led;
			return result;
		}

		/// <summary>
		/// Asks for confirmation before closing. On OK, the handler unsubscribes itself so that any
		/// later close goes ahead without asking again.
		/// </summary>
		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult.OK == MessageBox.Show(Global.language.msgLan.CloseApp, "information", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
			{
				FormClosing -= this.FrmMain_FormClosing;
				e.Cancel = false;
				return;
			}
			e.Cancel = true;
		}

		private void BtnReadUSB_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnReadUSB, new FrmMain.CallDelegate(this.ReadUSBMode), false);
		}

		private bool ReadUSBMode(ref string msg)
		{
			string usbMode = "";
			if (!service.ReadUSBMode(ref usbMode, ref msg))
			{
				AddToList(msg, AllEnum.MsgType.Error);
				return false;
			}
			AddToList(msg, AllEnum.MsgType.Note);
			ShowResult(usbMode);
			return true;
		}

		private void BtnLinuxUSB_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnLinuxUSB, new FrmMain.CallDelegate(this.LinuxUSBMode), false);
		}

		private bool LinuxUSBMode(ref string msg)
		{
			if (!service.LinuxUSBMode(ref msg))
			{
				AddToList(msg, AllEnum.MsgType.Error);
				return false;
			}
			ShowResult("Linux Mode");
			AddToList(msg, AllEnum.MsgType.Note);
			return true;
		}

		private void BtnWindowsUSB_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnWindowsUSB, new FrmMain.CallDelegate(this.WindowsUSBMode), false);
		}

		private bool WindowsUSBMode(ref string msg)
		{
			if (!service.WindowsUSBMode(ref msg))
			{
				AddToList(msg, AllEnum.MsgType.Error);
				return false;
			}
			ShowResult("Windows Mode");
			AddToList(msg, AllEnum.MsgType.Note);
			return true;
		}

		private void Btnexitkeytest_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnexitkeytest, new FrmMain.CallDelegate(this.ExistKeyTest), false);
		}

		private void BtnLedFail_Click(object sender, EventArgs e)
		{
			LedFail = true;
		}

		private void BtnLedPass_Click(object sender, EventArgs e)
		{
			LedPass = true;
		}

		/// <summary>
		/// The number keys act as verdict buttons: 3 and 4 press LED pass and fail, 1 and 2 press
		/// OLED pass and fail. This happens only when the matching one-key test flag is on;
		/// otherwise the key does nothing here.
		/// </summary>
		private void FrmMain_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3)
			{
				if (Global.oneKeyRead.LedTest_Onekey)
				{
					this.btnLedPass.PerformClick();
					return;
				}
			}
			else if (e.KeyCode == Keys.D4 || e.KeyCode == Keys.NumPad4)
			{
				if (Global.oneKeyRead.LedTest_Onekey)
				{
					this.btnLedFail.PerformClick();
					return;
				}
			}
			else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
			{
				if (Global.oneKeyRead.OledTest_Onekey)
				{
					this.btnOledPass.PerformClick();
					return;
				}
			}
			else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
			{
				if (Global.oneKeyRead.OledTest_Onekey)
				{
					this.btnOledFail.PerformClick();
				}
			}
		}

		/// <summary>
		/// exitKeyTestSingle is set before the service call, so it stays true even when that call
		/// fails.
		/// </summary>
		private bool ExistKeyTest(ref string msg)
		{
			this.exitKeyTestSingle = true;
			if (!service.ExistKeyTest(ref msg))
			{
				AddToList(msg, AllEnum.MsgType.Error);
				return false;
			}
			AddToList(msg, AllEnum.MsgType.Note);
			return true;
		}

		private void BtnCheckSSH_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnCheckSSH, new FrmMain.CallDelegate(this.CheckSSH), false);
		}

		private void BtnCloseSSH_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnCloseSSH, new FrmMain.CallDelegate(this.CloseSSH), false);
		}

		private void BtnOpenSSH_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnOpenSSH, new FrmMain.CallDelegate(this.OpenSSH), false);
		}

		/// <summary>
		/// Writes to the database only when useMDB is "YES"; the outcome is reported in the list.
		/// </summary>
		private void RecordToDB(bool pass)
		{
			if ("YES".Equals(Global.appConfig.useMDB))
			{
				if (this.WriteToAccess(pass))
				{
					this.AddToList(Global.language.msgLan.WriteToAccess, AllEnum.MsgType.Note);
					return;
				}
				this.AddToList(Global.language.msgLan.WriteToAccessFail, AllEnum.MsgType.Error);
			}
		}

		/// <summary>
		/// Stores the collected data dictionary as one row. The row goes in PASS.mdb or FAIL.mdb in
		/// the current working directory, in the table FuncTest_&lt;SCANTYPE&gt;; the file and
		/// table are created when missing. Returns true only when the insert affects exactly one
		/// row. Any exception is reported and returns false.
		/// </summary>
		private bool WriteToAccess(bool pass)
		{
			bool result;
			try
			{
				string dbMsg = "";
				string dbPath = Directory.GetCurrentDirectory();
				if (pass)
				{
					data["RESULT"] = "PASS";
					dbPath += "\\PASS.mdb";
				}
				else
				{
					data["RESULT"] = "FAIL";
					dbPath += "\\FAIL.mdb";
				}
				if (!File.Exists(dbPath))
				{
					MDBHelper.CreateDB(dbPath, ref dbMsg, "", false);
				}
				string tableName = "FuncTest";
				ArrayList columns = new ArrayList
				{
					"RESULT",
					"SCANTYPE",
					"DTIME",
					"CPVER",
					"CPVERTIME",
					"APVER",
					"APVERTime",
					"OwnCPVER",
					"OwnCPVERTIME",
					"OwnAPVER",
					"OwnAPVERTime",
					"PCBASN",
					"IMEI",
					"MAC",
					"SN",
					"WIFIMAC",
					"SSID",
					"WIFIRSSI",
					"WIFIKEY",
					"LanMAC",
					"5GWIFIMAC",
					"5GSSID",
					"5GWIFIRSSI",
					"5GWIFIKEY",
					"ICCID",
					"BANKS",
					"BAND",
					"SIM",
					"SD",
					"CHARGER",
					"OLED",
					"LED",
					"KEYTEST",
					"RFCHECK",
					"RFRSSI",
					"CLOSEATE",
					"OPENATE",
					"CHECKATE",
					"LOCKPN",
					"UNLOCKPN",
					"READLOCKPN",
					"ALTAIRRSSI",
					"CALBANKS",
					"NONCALBANKS",
					"CALRESULT",
					"SINAGLE",
					"NONSINAGLE",
					"READSINAGLE",
					"CLOSESSH",
					"OPENSSH",
					"CHECKSSH",
					"CURRENT",
					"WIFI",
					"WIFI5G",
					"BANDLte",
					"UART1",
					"UART2",
					"ESIM",
					"ESIM2",
					"ESIM3",
					"CHIPID",
					"VICCID",
					"WIFIPower",
					"WIFICAL",
					"ADC",
					"BATTERYRESULT",
					"TYPEA",
					"MMI",
					"NAL",
					"DeviceModel",
					"CustomerCode",
					"ShortCode"
				};
				// For example, a SCANTYPE of "IMEI" gives the table name "FuncTest_IMEI", so each
				// scan type gets its own table.
				tableName = tableName + "_" + data["SCANTYPE"];
				MDBHelper.CreateDBTable(dbPath, tableName, columns, ref dbMsg, "", false);
				// The timestamp has millisecond precision, written as year-month-day, then a
				// space, then hours:minutes:seconds, another space and milliseconds.
				data["DTIME"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff");
				foreach (string column in columns)
				{
					// Every table column gets a value, filled with an empty string if absent, so
					// the insert always covers the full column list.
					if (!data.ContainsKey(column))
					{
						data[column] = "";
					}
				}
				foreach (string key in new List<string>(data.Keys)) if (!columns.Contains(key)) data.Remove(key); // 表中没有的列 (BRLANIP, MODE ...) 不插入
				// Because IMEI was filled above, this branch always runs. The older row with the
				// same IMEI is deleted so each IMEI keeps one row per table; an absent IMEI
				// deletes rows whose IMEI is empty.
				if (data != null && data.ContainsKey("IMEI"))
				{
					string deleteSql = string.Concat(new string[]
					{
					"DELETE FROM ",
					tableName,
					" WHERE IMEI='",
					(data["IMEI"] ?? "").Replace("'", "''"),
					"'"
					});
					MDBHelper.ExecuteNonQuery(dbPath, deleteSql, ref dbMsg, "");
				}
				string insertSql = MDBHelper.ConstructInsertSql(tableName, data);
				int rows = MDBHelper.ExecuteNonQuery(dbPath, insertSql, ref dbMsg, "");
				// data is emptied only after a completed insert, so the next unit starts clean.
				// When an exception occurs, it keeps its contents.
				data.Clear();
				result = (rows == 1);
			}
			catch (Exception ex)
			{
				this.AddToList(ex.Message, AllEnum.MsgType.Error);
				result = false;
			}
			return result;
		}

		private void FrmMain_Activated(object sender, EventArgs e)
		{
			this.txtScan.Focus();
		}

		private void BtnChargeCurrent_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnChargeCurrent, new FrmMain.CallDelegate(this.ElectricityTest), false);
		}

		/// <summary>
		/// Shows the countdown ticks reported by TDMTest in the result box while the measurement
		/// runs.
		/// </summary>
		private void Tdm_TimerDownEv(int i)
		{
			this.txtChargeCurrnetResult.Text = i.ToString();
			Application.DoEvents();
		}

		/// <summary>
		/// Stores the reported average so that ElectricityTest can record it once the test ends.
		/// </summary>
		private void Tdm_ShowCurrentEv(int avgi)
		{
			m_Current = avgi.ToString();
			this.txtCurrent.Text = m_Current;
			Application.DoEvents();
		}

		/// <summary>
		/// Measures current on the TDMPort serial port using the configured sample count and
		/// sampling time. Event handlers are attached only for the duration of Test.
		/// data["CURRENT"] gets the last average reported through ShowCurrentEv.
		/// </summary>
		private bool ElectricityTest(ref string msg)
		{
			this.txtChargeCurrnetResult.Text = "";
			this.txtCurrent.Text = "";
			// The port name must contain "COM" in upper case; for example, "com3" is rejected
			// before any port is opened.
			if (-1 == Global.funcTestCfg.TDMPort.IndexOf("COM"))
			{
				msg = "电流测试失败.";
				AddToList("请先设置电流表采样端口！", AllEnum.MsgType.Error);
				return false;
			}
			TDMTest tdmTest = new TDMTest(Global.funcTestCfg.TDMPort);
			AddToList("Current testing is under way...", AllEnum.MsgType.Hint);
			tdmTest.TimerDownEv += Tdm_TimerDownEv;
			tdmTest.ShowCurrentEv += Tdm_ShowCurrentEv;
			bool success = tdmTest.Test(Global.funcTestCfg.GetSampling(), Global.funcTestCfg.GetSamplingTime(), ref msg);
			tdmTest.TimerDownEv -= Tdm_TimerDownEv;
			tdmTest.ShowCurrentEv -= Tdm_ShowCurrentEv;
			if (success)
			{
				txtChargeCurrnetResult.Text = "PASS";
				AddToList(msg, AllEnum.MsgType.Note);
			}
			else
			{
				txtChargeCurrnetResult.Text = "FAIL";
				AddToList(msg, AllEnum.MsgType.Error);
			}
			data["CURRENT"] = m_Current;
			txtCurrent.Text = m_Current;
			return success;
		}

		private void BtnSDIO3_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnSDIO3, new FrmMain.CallDelegate(this.SDIO3), false);
		}

		private bool SDIO3(ref string msg)
		{
			// This check is skipped, and counted as passed, on platforms other than GANNEW and
			// QSPI3, and when the SDIO3 setting is not "YES".
			if (Global.platformType != PlatformType.GANNEW && Global.platformType != PlatformType.QSPI3)
			{
				return true;
			}
			if (!"YES".Equals(Global.appConfig.SDIO3))
			{
				this.AddToList("SDIO3 config is closed.", AllEnum.MsgType.Hint);
				return true;
			}
			bool success = service.SDIO3(ref msg);
			if (success)
			{
				this.AddToList(msg, AllEnum.MsgType.Note);
			}
			else
			{
				this.AddToList(msg, AllEnum.MsgType.Error);
			}
			return success;
		}

		private void BtncheckUSB_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btncheckUSB, new FrmMain.CallDelegate(this.CheckUSB), false);
		}

		private void BtnUART1_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnUART1, new FrmMain.CallDelegate(this.CheckUART1), false);
		}

		/// <summary>
		/// Skipped with a pass when the UART1 one-key flag is off. Otherwise it opens UART1 with
		/// the SerialsConfig defaults for everything but the port name, sends "at" twice, and
		/// passes if msg contains "OK" after the second exchange.
		/// </summary>
		private bool CheckUART1(ref string msg)
		{
			if (!Global.oneKeyRead.UART1)
			{
				return true;
			}
			SerialsConfig config = new SerialsConfig
			{
				portName = Global.funcTestCfg.UART1
			};
			SerialTool serialTool = new SerialTool(config.portName, config.baudRate, config.parity, config.dataBits);
			serialTool.SyncSendData("at", ref msg, "OK", "\r\n", true);
			serialTool.SyncSendData("at", ref msg, "OK", "\r\n", true);
			serialTool.Close();
			if (-1 != msg.IndexOf("OK"))
			{
				AddToList("UART1 Connect OK", AllEnum.MsgType.Note);
				data["UART1"] = "Pass";
				return true;
			}
			AddToList("UART1 Connect Fail", AllEnum.MsgType.Error);
			data["UART1"] = "Fail";
			return false;
		}

		private void BtnUART2_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnUART2, new FrmMain.CallDelegate(this.CheckUART2), false);
		}

		/// <summary>
		/// Same probe as CheckUART1 on the UART2 port, with the verdict recorded under
		/// data["UART2"].
		/// </summary>
		private bool CheckUART2(ref string msg)
		{
			if (!Global.oneKeyRead.UART2)
			{
				return true;
			}
			SerialsConfig config = new SerialsConfig
			{
				portName = Global.funcTestCfg.UART2
			};
			SerialTool serialTool = new SerialTool(config.portName, config.baudRate, config.parity, config.dataBits);
			serialTool.SyncSendData("at", ref msg, "OK", "\r\n", true);
			serialTool.SyncSendData("at", ref msg, "OK", "\r\n", true);
			serialTool.Close();
			if (-1 != msg.IndexOf("OK"))
			{
				data["UART2"] = "Pass";
				AddToList("UART2 Connect OK", AllEnum.MsgType.Note);
				return true;
			}
			data["UART2"] = "Fail";
			AddToList("UART2 Connect Fail", AllEnum.MsgType.Error);
			return false;
		}

		private void BtnReadVerInternal_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnReadVerInternal, new FrmMain.CallDelegate(this.ReadVerOwn), false);
		}

		/// <summary>
		/// Fields and text boxes are cleared before reading, so a failed read shows only what the
		/// service returned. The values are recorded in data even on failure.
		/// </summary>
		private bool ReadVerOwn(ref string msg)
		{
			m_CPVerOwn = "";
			m_CPVerTimeOwn = "";
			this.textBox_readverOwn.Text = "";
			this.textBox_readverTimeOwn.Text = "";
			bool success = this.service.ReadVerInternal(ref m_CPVerOwn, ref m_CPVerTimeOwn, ref msg);
			this.textBox_readverOwn.Text = m_CPVerOwn;
			this.textBox_readverTimeOwn.Text = m_CPVerTimeOwn;
			this.data["OwnCPVER"] = m_CPVerOwn;
			this.data["OwnCPVERTIME"] = m_CPVerTimeOwn;
			if (success)
			{
				this.AddToList(msg, AllEnum.MsgType.Note);
			}
			else
			{
				this.AddToList(msg, AllEnum.MsgType.Error);
			}
			return success;
		}

		private void Button_readapverOwn_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.button_readapverOwn, new FrmMain.CallDelegate(this.ReadAPVer), false);
		}

		/// <summary>
		/// PS09 units use the _PS09 variant of the eSIM check; the two other eSIM buttons below
		/// branch the same way.
		/// </summary>
		private void Btn_sim_Click(object sender, EventArgs e)
		{
			if (Global.oneKeyRead.PS09)
			{
				this.FuncCall(this.btn_esim, new FrmMain.CallDelegate(this.Check_ESIM_PS09), false);
				return;
			}
			this.FuncCall(this.btn_esim, new FrmMain.CallDelegate(this.Check_ESIM), false);
		}

		private void Btn_esim3_Click(object sender, EventArgs e)
		{
			if (Global.oneKeyRead.PS09)
			{
				this.FuncCall(this.btn_esim3, new FrmMain.CallDelegate(this.Check_ESIM3_PS09), false);
				return;
			}
			this.FuncCall(this.btn_esim3, new FrmMain.CallDelegate(this.Check_ESIM3), false);
		}

		private void Btn_esim2_Click(object sender, EventArgs e)
		{
			if (Global.oneKeyRead.PS09)
			{
				this.FuncCall(this.btn_esim2, new FrmMain.CallDelegate(this.Check_ESIM2_PS09), false);
				return;
			}
			this.FuncCall(this.btn_esim2, new FrmMain.CallDelegate(this.Check_ESIM2), false);
		}

		/// <summary>
		/// Sends one fixed 8-byte frame to the AutoTestKeyPort serial port at 9600 baud with a 500
		/// ms timeout, but only when the configured name contains "COM".
		/// </summary>
		public void OpenFirstWay()
		{
			string configData = Notion.ProductionTools.SystemConfig.GetConfigData("AutoTestKeyPort", string.Empty, true);
			if (-1 != configData.IndexOf("COM"))
			{
				SerialsConfig config = new SerialsConfig
				{
					portName = configData,
					baudRate = 9600,
					timeout = 500
				};
				AsyncHexSerialPort asyncHexSerialPort = new AsyncHexSerialPort(config);
				string reply = "";
				byte[] cmdBuff = new byte[]
				{
					1,
					5,
					0,
					16,
					byte.MaxValue,
				  0,
					141,
				   byte.MaxValue
				};
				asyncHexSerialPort.SyncSendDataHex(cmdBuff, ref reply, "\r\n");
				return;
			}
			AddToList("气缸继电器配置端口无效", AllEnum.MsgType.Error);
		}

		/// <summary>
		/// Sends a different fixed frame with the same port settings as OpenFirstWay. This method
		/// does not check the port name for "COM".
		/// </summary>
		public void CloseFirstWay()
		{
			string configData = Notion.ProductionTools.SystemConfig.GetConfigData("AutoTestKeyPort", string.Empty, true);
			SerialsConfig config = new SerialsConfig
			{
				portName = configData,
				baudRate = 9600,
				timeout = 500
			};
			AsyncHexSerialPort asyncHexSerialPort = new AsyncHexSerialPort(config);
			string reply = "";
			byte[] cmdBuff = new byte[]
			{
				1,
				5,
				0,
				16,
				0,
				0,
			  204,
			 15
			};
			asyncHexSerialPort.SyncSendDataHex(cmdBuff, ref reply, "\r\n");
		}

		/// <summary>
		/// Sends the relayOn frame and then the relayOff frame in one SyncSendDataHexList call,
		/// using a 100 ms timeout.
		/// </summary>
		public void ExcuteKeyPress()
		{
			string configData = Notion.ProductionTools.SystemConfig.GetConfigData("AutoTestKeyPort", string.Empty, true);
			SerialsConfig config = new SerialsConfig
			{
				portName = configData,
				baudRate = 9600,
				timeout = 100
			};
			AsyncHexSerialPort asyncHexSerialPort = new AsyncHexSerialPort(config);
			string reply = "";
			byte[] relayOn = new byte[]
			{
				1,
				5,
				0,
				1,
				byte.MaxValue,
				0,
				221,
				250
			};
			byte[] relayOff = new byte[]
			{
				1,
				5,
				0,
				1,
				0,
				0,
				156,
				10
			};
			List<byte[]> cmds = new List<byte[]>
			{
				relayOn,
				relayOff
			};
			asyncHexSerialPort.SyncSendDataHexList(cmds, ref reply, "\r\n");
			cmds.Clear();
		}

		public string Passwd
		{
			get;
			set;
		}

		private void BtnReadChipID_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnReadChipID, new FrmMain.CallDelegate(this.ReadChipID), false);
		}

		private void BtnVCardID_Click(object sender, EventArgs e)
		{
			this.FuncCall(this.btnVCardID, new FrmMain.CallDelegate(this.ReadVCardID), false);
		}

		/// <summary>
		/// Reads the chip ID, shows it, records it in data and logs it. A shorter ID than
		/// GetChipIDigit fails the check even when the service succeeded; for example, a
		/// 12-character ID against a setting of 16 fails.
		/// </summary>
		private bool ReadChipID(ref string msg)
		{
			this.m_chipID = "";
			this.txtChipID.Text = this.m_chipID;
			bool success = this.service.ReadChipID(ref this.m_chipID, ref msg);
			this.txtChipID.Text = this.m_chipID;
			this.data["CHIPID"] = this.m_chipID;
			Global.logger.Log(LogLevel.Info, "随机码:" + this.m_chipID);
			int chipIDigit = Global.funcTestCfg.GetChipIDigit();
			if (this.m_chipID.Length < chipIDigit)
			{
				success = false;
				msg = "ChipID 位数校验失败，请确认！";
			}
			if (success)
			{
				this.AddToList(msg, AllEnum.MsgType.Note);
			}
			else
			{
				this.AddToList(msg, AllEnum.MsgType.Error);
			}
			return success;
		}
	}
}
