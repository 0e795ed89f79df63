/*
 * Tests the serial link to the device stub through PlatService and the FrmCmd form. Each test
 * opens a DeviceStand, which runs the stub on a pseudo-terminal and sets
 * Global.serialsConfig.portName to it, then sends AT queries and sets and checks what the stub
 * keeps in its state. The second test holds PlatService's private static portLock so that a send
 * cannot go out until its form has closed. The third test checks that Global.GetSystemPortName
 * finds the port by VID/PID only while the stub runs.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Service;
using Xunit;
using static Tests.FormProbe;

namespace Tests
{
    public class DeviceLinkTests
    {
        [Fact]
        public void PlatService_QueryAndSetAT_OverSerialPort_UnknownKeyFails()
        {
            // Seeding state gives the stub this firmware value at start; IMEI and SN below are not
            // seeded and come from the stub itself.
            using (new DeviceStand("", "COM3", new Dictionary<string, string> { ["CPVER"] = "NT_CP_V2.0.0,2026-12-11 07:00:00" }))
            {
                PlatService service = new PlatService(PlatformType.Qualcomm);
                string value = "", msg = "";
                Assert.True(service.QueryAT("IMEI", ref value, ref msg), msg);
                Assert.Equal("868000031234561", value);

                // A set followed by a query of the same key shows that the value round-trips
                // through the stub's state.
                Assert.True(service.SetAT("SN", "NTP2026121100099", ref msg), msg);
                Assert.True(service.QueryAT("SN", ref value, ref msg), msg);
                Assert.Equal("NTP2026121100099", value);

                // a firmware version is not writable: the seeded one stays
                Assert.False(service.SetAT("CPVER", "NT_CP_V1.0.9,2026-12-11 08:00:00", ref msg));
                // On failure msg holds the full command sent, AT+KEY=value for a set, followed by
                // " : ERROR".
                Assert.Equal("AT+CPVER=NT_CP_V1.0.9,2026-12-11 08:00:00 : ERROR", msg);
                Assert.True(service.QueryAT("CPVER", ref value, ref msg), msg);
                Assert.Equal("NT_CP_V2.0.0,2026-12-11 07:00:00", value);

                // msg is cleared so the check below sees only what the failing query writes.
                msg = "";
                Assert.False(service.QueryAT("NOSUCHKEY", ref value, ref msg));
                Assert.Equal("AT+NOSUCHKEY? : ERROR", msg);
            }
        }

        [Fact]
        public void FrmCmd_ShowsTheAnswer_ClosedBeforeTheAnswerItIsDropped()
        {
            using (new DeviceStand())
            {
                FrmCmd frm = new FrmCmd();
                frm.Show();
                Get<TextBox>(frm, "txtCmd").Text = "AT+SN?";
                Get<Button>(frm, "btnSend").PerformClick();
                // WaitUntil pumps form messages while it polls, because the answer reaches
                // txtResult only after the click has returned.
                Assert.True(WaitUntil(() => Get<TextBox>(frm, "txtResult").Text.Contains("+SN: NTP2026120100001")), Get<TextBox>(frm, "txtResult").Text);
                // 窗口在应答到达前关闭 (应答等在串口锁后): 应答不再显示, 程序照常
                lock (typeof(PlatService).GetField("portLock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
                {
                    // While the test holds portLock this send cannot reach the port, so the form
                    // closes before any answer exists.
                    Get<TextBox>(frm, "txtCmd").Text = "AT+SN=NTP2026121200001";
                    Get<Button>(frm, "btnSend").PerformClick();
                    frm.Close();
                }
                string value = "", msg = "";
                // Once the lock is released, the write still reaches the device even though the
                // form is gone; the poll confirms the new SN.
                Assert.True(WaitUntil(() => new PlatService(PlatformType.Qualcomm).QueryAT("SN", ref value, ref msg) && value == "NTP2026121200001"), msg);
                Thread.Sleep(500);
            }
        }

        [Fact]
        public void GetSystemPortName_FindsPluggedPortByPvid_NotUnplugged()
        {
            // Both the VID/PID and the COM name come from WorktreeNumber, so a stub from another
            // worktree on COM3 cannot match. For example, 0x1A2B gives PID_1A2B and COM6699.
            string pvid = "VID_0000&PID_" + DeviceStand.WorktreeNumber().ToString("X4");
            string port = "COM" + DeviceStand.WorktreeNumber();
            const string absent = "VID_FFFF&PID_FFFF";
            using (new DeviceStand(pvid, port))
            {
                Assert.Equal(port, Global.GetSystemPortName(pvid));
                // A VID/PID that is not plugged in gives an empty string, not an exception.
                Assert.Equal("", Global.GetSystemPortName(absent));
                string found = "";
                // The list overload passes over the absent entry and returns the matching VID/PID
                // through found.
                Assert.Equal(port, Global.GetSystemPortName(new List<string> { absent, pvid }, ref found));
                Assert.Equal(pvid, found);
            }
            // After Dispose the stub unplugs its port with some delay, so the lookup is polled for
            // up to five seconds.
            Assert.True(DeviceStand.WaitUntil(() => Global.GetSystemPortName(pvid) == "", 5000), "still plugged after the stand-in stopped");
        }
    }
}
