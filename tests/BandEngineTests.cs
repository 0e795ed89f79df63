/*
 * Drives the BandEngine main window through its controls as an operator would. Each test builds
 * FrmMain as Program.Main does, then clicks buttons or ticks boxes, and checks the band string in
 * the text boxes against the one the module holds. Tests that need a module run inside a
 * DeviceStand for Pvid. They seed the module's BAND with SetDeviceBand before opening the form and
 * read it back with DeviceBand, both through PlatService rather than the form. Global is static
 * and shared, so Open reinitialises it each time, and the Altair and config tests put back what
 * they change.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BandEngine;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Service;
using Xunit;
using static Tests.FormProbe;

namespace Tests
{
    /// <summary>
    /// BandEngine: FrmMain as Program.Main builds it, on the device stand-in (module USB id VID_05C6&amp;PID_9091)
    /// </summary>
    public class BandEngineTests
    {
        /// <summary>
        /// USB id passed to every DeviceStand; the module port is only found (BIsInserted, COM3)
        /// while one is open.
        /// </summary>
        private const string Pvid = "VID_05C6&PID_9091";
        /// <summary>
        /// A 13-field 5G band string: Read_5G expects it unchanged in txtWriteBand, and the write
        /// test uses it as the value a refused write must leave on the module.
        /// </summary>
        private const string Band5G = "12,15,7,480,134742237,3,2147483648,32,1,7,1,2,0";

        /// <summary>
        /// Global 按 Program.Main 初始化, 再创建并显示主窗体 (Load)
        /// </summary>
        private static FrmMain Open(PlatformType platform = PlatformType.Qualcomm)
        {
            // Set before InitGlobal runs, so the initialisation sees BandEngine as the program
            // name.
            SystemConfig.ProgramName = "BandEngine";
            // InitGlobal is reached by reflection on the form's assembly; GetMethod without
            // binding flags finds it only if it is public, and Invoke(null, null) needs it static
            // and parameterless.
            typeof(FrmMain).Assembly.GetType("BandEngine.Program").GetMethod("InitGlobal").Invoke(null, null);
            // Set after initialisation, so each test chooses the platform itself; the default is
            // Qualcomm.
            Global.platformType = platform;
            FrmMain frm = new FrmMain();
            // Show raises Load, and DoEvents lets the messages it queued run before the test
            // touches any control.
            frm.Show();
            Application.DoEvents();
            return frm;
        }



        private static string DeviceBand()
        {
            string value = "", msg = "";
            // Queries the module through PlatService, not through the form, so a test can compare
            // what was stored with what the form shows; msg becomes the failure text.
            Assert.True(new PlatService(Global.platformType).QueryAT("BAND", ref value, ref msg), msg);
            return value;
        }

        private static void SetDeviceBand(string band)
        {
            string msg = "";
            // Seeds the module's BAND before the form opens or between reads; a refused set fails
            // the test with msg.
            Assert.True(new PlatService(Global.platformType).SetAT("BAND", band, ref msg), msg);
        }

        /// <summary>
        /// 打开主窗体并等到串口指示灯为绿 (模块串口已找到)
        /// </summary>
        private static FrmMain OpenOnDevice(PlatformType platform = PlatformType.Qualcomm)
        {
            FrmMain frm = Open(platform);
            // BIsInserted turns true once the form has found the module port; WaitUntil polls it,
            // and a false result fails the test before any click on a form without a port.
            Assert.True(WaitUntil(() => frm.BIsInserted), "module port not found");
            return frm;
        }

        private static void Click(FrmMain frm, string button)
        {
            // PerformClick runs the handler, and DoEvents then drains what it posted so the
            // assertions see the finished update.
            Get<Button>(frm, button).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void Read_4G_SetsEveryGroupFromTheModule()
        {
            using (new DeviceStand(Pvid))
            {
                // Nine fields, so the ninth (257 = bits 0 and 8) also feeds the bands from 65 up,
                // giving chkBand65 and chkBand73.
                SetDeviceBand("12,79,257,1029,2147483653,1,3,2,257");
                using (FrmMain frm = OpenOnDevice())
                {
                    Click(frm, "btnRead");
                    // After a read, both boxes hold the module string and Write is enabled; the
                    // check boxes are filled from its fields.
                    Assert.Equal("12,79,257,1029,2147483653,1,3,2,257", Get<TextBox>(frm, "txtReadBand").Text);
                    Assert.Equal("12,79,257,1029,2147483653,1,3,2,257", Get<TextBox>(frm, "txtWriteBand").Text);
                    Assert.True(Get<Button>(frm, "btnWrite").Enabled);
                    Assert.True(Get<RadioButton>(frm, "rbtnTRIP0").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkGSM850").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkEGSM900").Checked);
                    Assert.False(Get<CheckBox>(frm, "chkGSM450").Checked);
                    // Field 3 (257) has bits 0 and 8, hence chkUBand9. Field 4 (1029 = 0x405) has
                    // bits 0, 2 and 10, hence bands 35 and 43 (33 plus the bit). Field 5
                    // (2147483653 = 0x80000005) has bits 0, 2 and 31, hence bands 3 and 32 but not
                    // 2.
                    Assert.True(Get<CheckBox>(frm, "chkUBand9").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkBand43").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkBand35").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkBand32").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkBand3").Checked);
                    Assert.False(Get<CheckBox>(frm, "chkBand2").Checked);
                    // Fields 6 to 8 (1, 3, 2) each select one radio: rbtnSupport, rbtnANY and
                    // rbtnFDDLTE.
                    Assert.True(Get<RadioButton>(frm, "rbtnSupport").Checked);
                    Assert.True(Get<RadioButton>(frm, "rbtnANY").Checked);
                    Assert.True(Get<RadioButton>(frm, "rbtnFDDLTE").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkBand73").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkBand65").Checked);
                }
            }
        }

        [Fact]
        public void Read_5G_SetsModeAndNrBands_Bit31Included()
        {
            using (new DeviceStand(Pvid))
            {
                SetDeviceBand(Band5G);
                using (FrmMain frm = OpenOnDevice())
                {
                    // Choosing the second entry switches to 5G; the mode group is disabled at
                    // once, before any read.
                    Get<ComboBox>(frm, "comboBox1").SelectedIndex = 1;
                    Assert.False(Get<GroupBox>(frm, "gbxMode").Enabled);
                    Click(frm, "btnRead");
                    Assert.Equal(Band5G, Get<TextBox>(frm, "txtWriteBand").Text);
                    // The first field, 12, becomes the index of Combox_Mode.
                    Assert.Equal(12, Get<ComboBox>(frm, "Combox_Mode").SelectedIndex);
                    Assert.True(Get<CheckBox>(frm, "chkFR13Band1").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkFR13Band2").Checked);
                    // The bit 31 of the test name is 2147483648, the seventh field; the form must
                    // not lose it when parsing.
                    Assert.True(Get<CheckBox>(frm, "chkFR12Band32").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkFR11Band6").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkFR10Band1").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkFR2Band3").Checked);
                }
            }
        }

        [Fact]
        public void Read_Altair_ChecksTheListedBands_EditRebuildsTheList()
        {
            using (new DeviceStand(Pvid))
            {
                // AltairFM holds BAND as a plain list of band numbers, here 40, 3 and 1, not as
                // bit fields.
                SetDeviceBand("40,3,1");
                using (FrmMain frm = OpenOnDevice(PlatformType.AltairFM))
                {
                    // On AltairFM the mode group is disabled as soon as the form opens.
                    Assert.False(Get<GroupBox>(frm, "gbxMode").Enabled);
                    Click(frm, "btnRead");
                    Assert.True(Get<CheckBox>(frm, "chkBand1").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkBand3").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkBand40").Checked);
                    Get<CheckBox>(frm, "chkBand43").Checked = true;
                    // Ticking a box rebuilds the whole list in ascending order, so 40,3,1 plus 43
                    // becomes 1,3,40,43.
                    Assert.Equal("1,3,40,43", Get<TextBox>(frm, "txtWriteBand").Text);
                    // 再读: 设备已去掉 40 (43 只在界面上勾过), 两者都不再勾选
                    SetDeviceBand("3,1");
                    Click(frm, "btnRead");
                    Assert.False(Get<CheckBox>(frm, "chkBand40").Checked);
                    Assert.False(Get<CheckBox>(frm, "chkBand43").Checked);
                    Assert.True(Get<CheckBox>(frm, "chkBand3").Checked);
                }
            }
            // SetDeviceBand in a later test runs before Open sets the platform, so without this it
            // would still use AltairFM.
            Global.platformType = PlatformType.Qualcomm;
        }

        [Fact]
        public void Read_WithoutModule_ShowsFailAndKeepsWriteDisabled()
        {
            // No DeviceStand here, so no module port exists and the read must fail.
            using (FrmMain frm = Open())
            {
                Click(frm, "btnRead");
                // The first message row carries the error in its second column, and pBox is
                // painted red at the sampled point (2, 2).
                Assert.StartsWith("Read band fail: ", Get<ListView>(frm, "lvwMsg").Items[0].SubItems[1].Text);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Get<PictureBox>(frm, "pBox").Image).GetPixel(2, 2).ToArgb());
                // Write stays disabled because no band was read.
                Assert.False(Get<Button>(frm, "btnWrite").Enabled);
            }
        }

        [Fact]
        public void Edit_TickingBoxesAndRadiosChangesTheirField()
        {
            using (FrmMain frm = Open())
            {
                // Both boxes get an eight-field string with every band clear, and ShowAllBand,
                // invoked by name, sets the controls from it in place of a read from a module.
                Get<TextBox>(frm, "txtReadBand").Text = "5,0,0,0,0,0,0,0";
                Get<TextBox>(frm, "txtWriteBand").Text = "5,0,0,0,0,0,0,0";
                Call(frm, "ShowAllBand", "5,0,0,0,0,0,0,0");
                Get<CheckBox>(frm, "chkBand3").Checked = true;
                // Band 3 is bit 2 of the fifth field: 1 << 2 = 4.
                Assert.Equal("5,0,0,0,4,0,0,0", Get<TextBox>(frm, "txtWriteBand").Text);
                Get<CheckBox>(frm, "chkBand38").Checked = true;
                Get<CheckBox>(frm, "chkDCSGSM1800").Checked = true;
                Get<CheckBox>(frm, "chkUBand8").Checked = true;
                Get<RadioButton>(frm, "rbtnGSMLTE2").Checked = true;
                Get<RadioButton>(frm, "rbtnroaNoChange").Checked = true;
                Get<RadioButton>(frm, "rbtnsrvNoChange").Checked = true;
                Get<RadioButton>(frm, "rbtnTDLTE").Checked = true;
                // Worked through: the mode goes from 5 to 8 through rbtnGSMLTE2; field 2 gets 2
                // from DCS 1800; field 3 gets 128 = 1 << 7 from UMTS band 8; field 4 gets 32 = 1
                // << 5 from band 38 (33 + 5); fields 6 to 8 become 2, 4 and 1 from the three
                // radios.
                Assert.Equal("8,2,128,32,4,2,4,1", Get<TextBox>(frm, "txtWriteBand").Text);
                Get<CheckBox>(frm, "chkBand3").Checked = false;
                // Unticking removes only that bit; the other fields keep their edits.
                Assert.Equal("8,2,128,32,0,2,4,1", Get<TextBox>(frm, "txtWriteBand").Text);
            }
        }

        [Fact]
        public void Write_StoresInTheModuleAndReadsBack_Wrong5GLengthRefused()
        {
            using (new DeviceStand(Pvid))
            {
                // An eight-field string, so the write below shows how the form extends it.
                SetDeviceBand("5,15,7,480,134742237,1,2,0");
                using (FrmMain frm = OpenOnDevice())
                {
                    Click(frm, "btnRead");
                    // Band 2 is bit 1 of the fifth field, which is clear in 134742237, so the
                    // stored value must be 134742239.
                    Get<CheckBox>(frm, "chkBand2").Checked = true;
                    Click(frm, "btnWrite");
                    // Qualcomm: 8 字段的串补 LTE-Ext 0
                    Assert.Equal("5,15,7,480,134742239,1,2,0,0", DeviceBand());
                    // txtReadBand shows the stored nine-field string after the write, so the form
                    // reads back what it wrote.
                    Assert.Equal("5,15,7,480,134742239,1,2,0,0", Get<TextBox>(frm, "txtReadBand").Text);
                    Assert.True(Get<CheckBox>(frm, "chkBand2").Checked);

                    SetDeviceBand(Band5G);
                    // Back to 5G: the module holds 13 fields, while the string typed by hand has
                    // only 9.
                    Get<ComboBox>(frm, "comboBox1").SelectedIndex = 1;
                    Click(frm, "btnRead");
                    Get<TextBox>(frm, "txtWriteBand").Text = "12,15,7,480,134742237,3,0,32,1";
                    Click(frm, "btnWrite");
                    // The form refuses with this message and the module keeps Band5G.
                    Assert.Equal("5G Band长度异常...", Get<ListView>(frm, "lvwMsg").Items[0].SubItems[1].Text);
                    Assert.Equal(Band5G, DeviceBand());
                }
            }
        }

        [Fact]
        public void MenuSyncConfig_SavesTheEditedSettingAndReloadsIt()
        {
            using (FrmMain frm = Open())
            {
                // Kept so the setting can be restored at the end, because the test writes to the
                // real configuration.
                string old = SystemConfig.GetConfigData("sshUserName", "");
                // A Forms timer ticks on the UI thread, so it still runs while the menu click
                // below has not returned; it polls every 200 ms for an open FrmConfig and stops
                // itself so the edit happens only once.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    FrmConfig dialog = Application.OpenForms.OfType<FrmConfig>().FirstOrDefault();
                    if (dialog == null)
                        return;
                    timer.Stop();
                    DataGridView grid = dialog.Controls.OfType<DataGridView>().First();
                    // The row whose first cell is sshUserName gets the new value in its second
                    // cell; the accept button then saves it.
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "sshUserName").Cells[1].Value = "operator";
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                timer.Start();
                ToolStripMenuItem file = Get<ToolStripMenuItem>(frm, "MenuItemFile");
                // The second item of the File menu opens the configuration dialog that the timer
                // above fills in.
                file.DropDownItems[1].PerformClick();
                // Both the loaded ssh settings and the stored value must carry the edit, so the
                // dialog both saves and reloads.
                Assert.Equal("operator", Global.sshConfig.UserName);
                Assert.Equal("operator", SystemConfig.GetConfigData("sshUserName", ""));
                // Restores the value read at the start.
                SystemConfig.WriteConfigData("sshUserName", old, true);
            }
        }

        [Fact]
        public void ComIndicator_ModulePortFoundAtStartShowsGreen()
        {
            using (new DeviceStand(Pvid))
            {
                // Cleared so that COM3 can only come from the port the form finds at start.
                Global.serialsConfig.portName = string.Empty;
                using (FrmMain frm = OpenOnDevice())
                {
                    Assert.Equal("COM3", Global.serialsConfig.portName);
                    Bitmap led = (Bitmap)Get<PictureBox>(frm, "pictureBox_com").Image;
                    // LimeGreen at (21, 20), a point inside the indicator image, marks the port as
                    // found.
                    Assert.Equal(Color.LimeGreen.ToArgb(), led.GetPixel(21, 20).ToArgb());
                }
            }
        }

        [Fact]
        public void Encode_Bit31IsPositive_NinthFieldOnlyWhenReadWithIt()
        {
            using (FrmMain frm = Open())
            {
                TextBox txtWrite = Get<TextBox>(frm, "txtWriteBand");
                Get<TextBox>(frm, "txtReadBand").Text = "5,0,0,0,0,0,0,0";
                txtWrite.Text = "5,0,0,0,0,0,0,0";
                Call(frm, "ShowAllBand", "5,0,0,0,0,0,0,0");
                // Band 32 sets bit 31 of the fifth field, which must print as 2147483648, not as a
                // negative number. Band 66 needs a ninth field, which this eight-field string
                // lacks, so ticking it changes nothing.
                Get<CheckBox>(frm, "chkBand32").Checked = true;
                Get<CheckBox>(frm, "chkBand66").Checked = true;
                Assert.Equal("5,0,0,0,2147483648,0,0,0", txtWrite.Text);

                Get<TextBox>(frm, "txtReadBand").Text = "5,0,0,0,0,0,0,0,0";
                // ShowAllBand with a nine-field read string rewrites txtWriteBand from it, so the
                // ticks made above are dropped and a zero ninth field appears.
                Call(frm, "ShowAllBand", "5,0,0,0,0,0,0,0,0");
                Assert.Equal("5,0,0,0,0,0,0,0,0", txtWrite.Text);
                Get<CheckBox>(frm, "chkBand73").Checked = true;
                // Band 73 is bit 8 of the ninth field (65 + 8): 1 << 8 = 256.
                Assert.Equal("5,0,0,0,0,0,0,0,256", txtWrite.Text);
            }
        }

        [Fact]
        public void Write_1802TakesEightFields()
        {
            using (new DeviceStand(Pvid))
            {
                SetDeviceBand("5,15,7,480,134742237,1,2,0,1");
                using (FrmMain frm = OpenOnDevice())
                {
                    // Type 1802 makes the write send eight fields, so the ninth field (1) read
                    // from the module is dropped, unlike the Qualcomm write above, which adds a
                    // ninth field.
                    Get<TextBox>(frm, "txtType").Text = "1802";
                    Click(frm, "btnRead");
                    Click(frm, "btnWrite");
                    Assert.Equal("5,15,7,480,134742237,1,2,0", DeviceBand());
                }
            }
        }
    }
}
