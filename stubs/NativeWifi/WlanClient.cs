// Stand-in for the Managed Wifi API (NativeWifi, outside code over Windows wlanapi.dll).
// Only the members 003_FuncTestTools calls. Where wlanapi.dll cannot be loaded (Mono on Linux) the client
// has no wireless interfaces, so a scan finds no network.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NativeWifi
{
    public static class Wlan
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct Dot11Ssid
        {
            public uint SSIDLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] SSID;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WlanBssEntry
        {
            public Dot11Ssid dot11Ssid;
            public uint phyId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] dot11Bssid;
            public int dot11BssType;
            public int dot11BssPhyType;
            public int rssi;
            public uint linkQuality;
            public bool inRegDomain;
            public ushort beaconPeriod;
            public ulong timestamp;
            public ulong hostTimestamp;
            public ushort capabilityInformation;
            public uint chCenterFrequency;
            public uint rateSet0;
            public uint rateSet1;
            public uint rateSet2;
            public uint rateSet3;
            public uint rateSetLength;
            public uint ieOffset;
            public uint ieSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct WlanInterfaceInfo
        {
            public Guid interfaceGuid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string interfaceDescription;
            public int isState;
        }

        [DllImport("wlanapi.dll")]
        internal static extern int WlanOpenHandle(uint clientVersion, IntPtr reserved, out uint negotiatedVersion, out IntPtr clientHandle);

        [DllImport("wlanapi.dll")]
        internal static extern int WlanCloseHandle(IntPtr clientHandle, IntPtr reserved);

        [DllImport("wlanapi.dll")]
        internal static extern int WlanEnumInterfaces(IntPtr clientHandle, IntPtr reserved, out IntPtr interfaceList);

        [DllImport("wlanapi.dll")]
        internal static extern int WlanGetNetworkBssList(IntPtr clientHandle, ref Guid interfaceGuid, IntPtr dot11Ssid, int bssType, bool securityEnabled, IntPtr reserved, out IntPtr bssList);

        [DllImport("wlanapi.dll")]
        internal static extern void WlanFreeMemory(IntPtr memory);
    }

    /// <summary>
    /// 无线客户端: Interfaces 为本机的无线网卡
    /// </summary>
    public class WlanClient
    {
        private readonly IntPtr clientHandle = IntPtr.Zero;

        public WlanClient()
        {
            try
            {
                uint version;
                Wlan.WlanOpenHandle(2, IntPtr.Zero, out version, out clientHandle);
            }
            catch (Exception)
            {
                clientHandle = IntPtr.Zero;
            }
        }

        public WlanInterface[] Interfaces
        {
            get
            {
                List<WlanInterface> list = new List<WlanInterface>();
                if (clientHandle == IntPtr.Zero)
                    return list.ToArray();
                IntPtr ptr;
                if (Wlan.WlanEnumInterfaces(clientHandle, IntPtr.Zero, out ptr) != 0)
                    return list.ToArray();
                int count = Marshal.ReadInt32(ptr);
                int size = Marshal.SizeOf(typeof(Wlan.WlanInterfaceInfo));
                for (int i = 0; i < count; i++)
                {
                    Wlan.WlanInterfaceInfo info = (Wlan.WlanInterfaceInfo)Marshal.PtrToStructure(new IntPtr(ptr.ToInt64() + 8 + i * size), typeof(Wlan.WlanInterfaceInfo));
                    list.Add(new WlanInterface(clientHandle, info.interfaceGuid));
                }
                Wlan.WlanFreeMemory(ptr);
                return list.ToArray();
            }
        }

        /// <summary>
        /// 一块无线网卡
        /// </summary>
        public class WlanInterface
        {
            private readonly IntPtr clientHandle;
            private Guid guid;

            internal WlanInterface(IntPtr clientHandle, Guid guid)
            {
                this.clientHandle = clientHandle;
                this.guid = guid;
            }

            /// <summary>
            /// 扫描到的 BSS 列表
            /// </summary>
            public Wlan.WlanBssEntry[] GetNetworkBssList()
            {
                IntPtr ptr;
                if (Wlan.WlanGetNetworkBssList(clientHandle, ref guid, IntPtr.Zero, 3, false, IntPtr.Zero, out ptr) != 0)
                    return new Wlan.WlanBssEntry[0];
                int count = Marshal.ReadInt32(ptr, 4);
                int size = Marshal.SizeOf(typeof(Wlan.WlanBssEntry));
                Wlan.WlanBssEntry[] entries = new Wlan.WlanBssEntry[count];
                for (int i = 0; i < count; i++)
                    entries[i] = (Wlan.WlanBssEntry)Marshal.PtrToStructure(new IntPtr(ptr.ToInt64() + 8 + i * size), typeof(Wlan.WlanBssEntry));
                Wlan.WlanFreeMemory(ptr);
                return entries;
            }
        }
    }
}
