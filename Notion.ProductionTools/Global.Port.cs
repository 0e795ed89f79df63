/*
 * Finds the COM port of a plugged-in USB device from the Windows registry. The single-id overload
 * first collects the port names currently listed under SERIALCOMM. It then walks the USB enum key
 * for devices whose name equals the VID/PID id, or starts with it plus '&'. It returns the first
 * instance PortName that is also present. The list overload tries the ids in order and reports
 * which one matched.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 按 USB VID/PID 查找模块的串口号 (Windows 注册表)
    /// </summary>
    public partial class Global
    {
        #region 串口查找

        /// <summary>
        /// 当前存在的串口: HKLM\HARDWARE\DEVICEMAP\SERIALCOMM
        /// </summary>
        public const string SerialCommKey = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        /// <summary>
        /// USB 设备: HKLM\SYSTEM\CurrentControlSet\Enum\USB\VID_xxxx&amp;PID_yyyy[&amp;MI_nn]\实例\Device Parameters\PortName
        /// </summary>
        public const string UsbEnumKey = @"SYSTEM\CurrentControlSet\Enum\USB";

        /// <summary>
        /// 查找 USB 标识为 pvid (VID_xxxx&amp;PID_yyyy) 且已接入的串口号 (COMn); 没有时为空字符串
        /// </summary>
        public static string GetSystemPortName(string pvid)
        {
            // Enum entries can remain for devices that are not attached now, so a name counts only
            // if SERIALCOMM also lists it.
            List<string> present = new List<string>();
            using (RegistryKey comm = Registry.LocalMachine.OpenSubKey(SerialCommKey))
            {
                // A missing SERIALCOMM key gives an empty result before the USB walk starts.
                if (comm == null)
                    return string.Empty;
                foreach (string name in comm.GetValueNames())
                    present.Add(Convert.ToString(comm.GetValue(name)));
            }
            using (RegistryKey usb = Registry.LocalMachine.OpenSubKey(UsbEnumKey))
            {
                if (usb == null)
                    return string.Empty;
                // For pvid VID_1234&PID_5678, both VID_1234&PID_5678 and VID_1234&PID_5678&MI_02
                // match. VID_1234&PID_56789 does not match, because the '&' is required.
                foreach (string device in usb.GetSubKeyNames())
                {
                    // 复合设备的接口为 VID_xxxx&PID_yyyy&MI_nn
                    if (!device.Equals(pvid, StringComparison.OrdinalIgnoreCase) &&
                        !device.StartsWith(pvid + "&", StringComparison.OrdinalIgnoreCase))
                        continue;
                    using (RegistryKey deviceKey = usb.OpenSubKey(device))
                    {
                        if (deviceKey == null)
                            continue;
                        foreach (string instance in deviceKey.GetSubKeyNames())
                        {
                            using (RegistryKey parameters = deviceKey.OpenSubKey(instance + @"\Device Parameters"))
                            {
                                if (parameters == null)
                                    continue;
                                string portName = Convert.ToString(parameters.GetValue("PortName"));
                                // The first match wins. The order of devices and instances comes
                                // from the registry, so with two matching modules attached, either
                                // port may be returned.
                                if (!string.IsNullOrEmpty(portName) && present.Contains(portName))
                                    return portName;
                            }
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 按列表顺序查找已接入模块的串口号; pvid 返回找到的 USB 标识
        /// </summary>
        public static string GetSystemPortName(List<string> pvidList, ref string pvid)
        {
            foreach (string item in pvidList)
            {
                string portName = GetSystemPortName(item);
                if (!string.IsNullOrEmpty(portName))
                {
                    pvid = item;
                    return portName;
                }
            }
            return string.Empty;
        }

        #endregion
    }
}
