// Device stand-in, WriteNumberTools part: the module's AT lock.
// AT+ATUNLOCK=<pwd> is accepted (OK, state ATUNLOCK=1) only when pwd equals the password the module derives from
// its IMEI and its unlock keys UNLOCKFRONT/UNLOCKBACK (seed device/writenumber.json):
// the first len(pwd) (6 or 16) hex digits, upper case, of MD5(UNLOCKFRONT + IMEI + UNLOCKBACK); otherwise ERROR.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace DeviceStub
{
    public partial class Device
    {
        private static readonly bool writeNumber = Register(ATUnlock);

        private static bool ATUnlock(Device device, string cmd, List<string> reply)
        {
            const string head = "AT+ATUNLOCK=";
            if (!cmd.StartsWith(head, StringComparison.OrdinalIgnoreCase))
                return false;
            string pwd = cmd.Substring(head.Length).Trim();
            string expected;
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(device.State["UNLOCKFRONT"] + device.State["IMEI"] + device.State["UNLOCKBACK"])))
                    sb.Append(b.ToString("X2"));
                expected = sb.ToString();
            }
            bool ok = (pwd.Length == 6 || pwd.Length == 16) && expected.StartsWith(pwd, StringComparison.Ordinal);
            device.State["ATUNLOCK"] = ok ? "1" : "0";
            device.Save();
            reply.Add(ok ? "OK" : "ERROR");
            return true;
        }
    }
}
