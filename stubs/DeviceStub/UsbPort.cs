// Stand-in for the Windows USB serial driver's registry entries of a plugged module (no such driver here).
// Mono serves Microsoft.Win32.Registry (LocalMachine in /etc/mono/registry, or $MONO_REGISTRY_PATH), which
// Global.GetSystemPortName reads the Windows way.
using System;
using Microsoft.Win32;

namespace DeviceStub
{
    /// <summary>
    /// 插入: HKLM\SYSTEM\CurrentControlSet\Enum\USB\&lt;PVID&gt;\&lt;实例&gt;\Device Parameters\PortName = COMn,
    /// HKLM\HARDWARE\DEVICEMAP\SERIALCOMM\\Device\USBSER_&lt;实例&gt; = COMn; 拔出: 删除 SERIALCOMM 项
    /// 实例名由端口链接的完整路径算出, 同一机器上的几个替身互不影响
    /// </summary>
    public class UsbPort
    {
        private readonly string pvid;
        private readonly string portName;
        private readonly string instance;
        private bool plugged;

        public UsbPort(string pvid, string portName, string linkPath)
        {
            this.pvid = pvid;
            this.portName = portName;
            uint hash = 2166136261;     // FNV-1a
            foreach (char c in linkPath)
                hash = (hash ^ c) * 16777619;
            instance = "6&" + hash.ToString("X8") + "&0&1";
        }

        public string ValueName
        {
            get { return @"\Device\USBSER_" + instance; }
        }

        public void Plug()
        {
            lock (this)
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Enum\USB\" + pvid + @"\" + instance + @"\Device Parameters"))
                {
                    key.SetValue("PortName", portName);
                    key.Flush();
                }
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
                {
                    key.SetValue(ValueName, portName);
                    key.Flush();
                }
                plugged = true;
                Console.Error.WriteLine("DeviceStub: plugged " + pvid + " as " + portName);
            }
        }

        public void Unplug()
        {
            lock (this)
            {
                if (!plugged)
                    return;
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", true))
                {
                    if (key != null)
                    {
                        key.DeleteValue(ValueName, false);
                        key.Flush();
                    }
                }
                plugged = false;
                Console.Error.WriteLine("DeviceStub: unplugged " + portName);
            }
        }
    }
}
