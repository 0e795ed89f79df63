// Stand-in for the Managed Wifi API (NativeWifi, outside code over Windows wlanapi.dll): the PC's wireless card that
// hears the module's access points. Only the members FuncTestTools calls (WlanClient.Interfaces,
// WlanInterface.GetNetworkBssList, Wlan.WlanBssEntry with dot11Ssid and rssi).
// The air is the device stand-in's state file, named by the environment variable DEVICE_STATE_FILE (stubs/start sets
// it): one wireless interface when it is set; a scan finds the module's 2.4 GHz network SSID while WIFI is 1, with
// RSSI WIFIRSSI (dBm), and its 5 GHz network SSID5G while WIFI5G is 1, with RSSI WIFIRSSI5G.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace NativeWifi
{
    public static class Wlan
    {
        public struct Dot11Ssid
        {
            public uint SSIDLength;
            public byte[] SSID;
        }

        public struct WlanBssEntry
        {
            public Dot11Ssid dot11Ssid;
            public int rssi;
            public uint linkQuality;
            public uint chCenterFrequency;
        }
    }

    /// <summary>
    /// 无线客户端: Interfaces 为本机的无线网卡
    /// </summary>
    public class WlanClient
    {
        public WlanInterface[] Interfaces
        {
            get
            {
                string air = Environment.GetEnvironmentVariable("DEVICE_STATE_FILE");
                return string.IsNullOrEmpty(air) ? new WlanInterface[0] : new[] { new WlanInterface(air) };
            }
        }

        /// <summary>
        /// 一块无线网卡
        /// </summary>
        public class WlanInterface
        {
            private readonly string air;

            internal WlanInterface(string air)
            {
                this.air = air;
            }

            /// <summary>
            /// 扫描到的 BSS 列表
            /// </summary>
            public Wlan.WlanBssEntry[] GetNetworkBssList()
            {
                List<Wlan.WlanBssEntry> list = new List<Wlan.WlanBssEntry>();
                Dictionary<string, string> state;
                try
                {
                    state = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(air));
                }
                catch (Exception)
                {
                    // An unreadable or malformed state file gives an empty list in this stub. The
                    // Managed Wifi API's GetNetworkBssList throws when wlanapi.dll reports an
                    // error.
                    return list.ToArray();
                }
                Add(list, state, "WIFI", "SSID", "WIFIRSSI", 2437000);
                Add(list, state, "WIFI5G", "SSID5G", "WIFIRSSI5G", 5180000);
                return list.ToArray();
            }

            private static void Add(List<Wlan.WlanBssEntry> list, Dictionary<string, string> state, string on, string ssid, string rssi, uint frequency)
            {
                string v;
                int dbm;
                if (!state.TryGetValue(on, out v) || v != "1" || !state.TryGetValue(ssid, out v) || !int.TryParse(state.ContainsKey(rssi) ? state[rssi] : "", out dbm))
                    return;
                byte[] bytes = new byte[32];
                int length = Encoding.UTF8.GetBytes(v, 0, Math.Min(v.Length, 32), bytes, 0);
                list.Add(new Wlan.WlanBssEntry
                {
                    dot11Ssid = new Wlan.Dot11Ssid { SSIDLength = (uint)length, SSID = bytes },
                    rssi = dbm,
                    linkQuality = (uint)Math.Max(0, Math.Min(100, (dbm + 100) * 2)),
                    chCenterFrequency = frequency
                });
            }
        }
    }
}
