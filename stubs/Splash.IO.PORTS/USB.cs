// Stand-in for the outside library Splash.IO.PORTS (class USB: WMI USB plug/unplug watcher), which is not served.
// On Windows it watches Win32_USBControllerDevice creation/deletion through WMI (System.Management).
// Where WMI does not exist (Mono on Linux) it watches nothing and throws nothing: the caller goes on.
using System;
using System.Management;

namespace Splash.IO.PORTS
{
    /// <summary>
    /// USB 控制器设备 (Win32_USBControllerDevice 的两端)
    /// Dependent 形如 USB\\VID_05C6&amp;PID_9091\\5&amp;2D8D2B1C&amp;0&amp;2 (WMI 转义的 DeviceID)
    /// </summary>
    public struct USBControllerDevice
    {
        /// <summary>
        /// USB 控制器 DeviceID
        /// </summary>
        public string Antecedent;
        /// <summary>
        /// USB 设备 DeviceID
        /// </summary>
        public string Dependent;
    }

    /// <summary>
    /// USB 插拔监视 (WMI)
    /// </summary>
    public class USB
    {
        private ManagementEventWatcher insertWatcher = null;
        private ManagementEventWatcher removeWatcher = null;

        /// <summary>
        /// 添加 USB 插入/拔出事件监视; 没有 WMI 时返回 false
        /// </summary>
        /// <param name="usbInsertHandler">插入事件</param>
        /// <param name="usbRemoveHandler">拔出事件</param>
        /// <param name="withinInterval">查询间隔</param>
        public bool AddUSBEventWatcher(EventArrivedEventHandler usbInsertHandler, EventArrivedEventHandler usbRemoveHandler, TimeSpan withinInterval)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;
            try
            {
                ManagementScope scope = new ManagementScope("root\\CIMV2");
                scope.Options.EnablePrivileges = true;
                if (usbInsertHandler != null)
                {
                    WqlEventQuery insertQuery = new WqlEventQuery("__InstanceCreationEvent", withinInterval, "TargetInstance isa 'Win32_USBControllerDevice'");
                    insertWatcher = new ManagementEventWatcher(scope, insertQuery);
                    insertWatcher.EventArrived += usbInsertHandler;
                    insertWatcher.Start();
                }
                if (usbRemoveHandler != null)
                {
                    WqlEventQuery removeQuery = new WqlEventQuery("__InstanceDeletionEvent", withinInterval, "TargetInstance isa 'Win32_USBControllerDevice'");
                    removeWatcher = new ManagementEventWatcher(scope, removeQuery);
                    removeWatcher.EventArrived += usbRemoveHandler;
                    removeWatcher.Start();
                }
                return true;
            }
            catch (Exception)
            {
                RemoveUSBEventWatcher();
                return false;
            }
        }

        /// <summary>
        /// 移除 USB 事件监视
        /// </summary>
        public void RemoveUSBEventWatcher()
        {
            if (insertWatcher != null)
            {
                insertWatcher.Stop();
                insertWatcher = null;
            }
            if (removeWatcher != null)
            {
                removeWatcher.Stop();
                removeWatcher = null;
            }
        }

        /// <summary>
        /// 定位发生插拔的 USB 设备
        /// </summary>
        /// <param name="e">USB 插拔事件参数</param>
        /// <returns>发生插拔的 USB 控制器设备; 不是 USB 事件时为空数组</returns>
        public static USBControllerDevice[] WhoUSBControllerDevice(EventArrivedEventArgs e)
        {
            ManagementBaseObject mbo = e.NewEvent["TargetInstance"] as ManagementBaseObject;
            if (mbo != null && mbo.ClassPath.ClassName == "Win32_USBControllerDevice")
            {
                string antecedent = (mbo["Antecedent"] as string).Replace("\"", string.Empty).Split(new char[] { '=' })[1];
                string dependent = (mbo["Dependent"] as string).Replace("\"", string.Empty).Split(new char[] { '=' })[1];
                return new USBControllerDevice[] { new USBControllerDevice { Antecedent = antecedent, Dependent = dependent } };
            }
            return new USBControllerDevice[0];
        }
    }
}
