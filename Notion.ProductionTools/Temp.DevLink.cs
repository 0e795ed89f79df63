// TEMPORARY: declarations of branch dev (issue 3) until it is merged; delete on merge.
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
namespace Splash.IO.PORTS
{
    public struct USBControllerDevice { public string Antecedent; public string Dependent; }
    public class USB
    {
        public bool AddUSBEventWatcher(EventArrivedEventHandler a, EventArrivedEventHandler b, TimeSpan t) { return false; }
        public void RemoveUSBEventWatcher() { }
        public static USBControllerDevice[] WhoUSBControllerDevice(EventArrivedEventArgs e) { return new USBControllerDevice[0]; }
    }
}
namespace Notion.ProductionTools
{
    public class TypeHolder { public List<string> PvidList = new List<string> { "VID_05C6&PID_9091" }; }
    public partial class Global
    {
        public static TypeHolder typeHolder = new TypeHolder();
        public static string GetSystemPortName(string pvid) { return string.Empty; }
        public static string GetSystemPortName(List<string> pvidList, ref string pvid) { return string.Empty; }
    }
    public class FrmCmd : Form { }
}
