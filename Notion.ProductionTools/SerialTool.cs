/*
 * Wraps one SerialPort for command/response exchanges. SyncSendData opens the port on first use,
 * clears pending input, and writes the command with a carriage return. It then polls one character
 * at a time until a line ending arrives together with the expected text or ERROR, or until Timeout
 * runs out. Close closes and disposes the port.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 串口工具: 发一条指令 (以 \r 结尾), 等待含期望字符串的应答
    /// </summary>
    public class SerialTool
    {
        private readonly SerialPort port;
        /// <summary>
        /// 等待应答的时间 (毫秒)
        /// </summary>
        public int Timeout = 3000;

        public SerialTool(string portName, int baudRate, Parity parity, int dataBits)
        {
            // The 200 ms read timeout is only the per-character poll, while the overall wait is
            // Timeout, so a silent port loops about 15 times at the 3000 ms default.
            port = new SerialPort(portName, baudRate, parity, dataBits) { ReadTimeout = 200 };
        }

        /// <summary>
        /// 发送 cmd, 读到以 lineEnd 结束且含 expect 的应答为止; wait 为 false 时只发送不等待
        /// </summary>
        public bool SyncSendData(string cmd, ref string reply, string expect, string lineEnd, bool wait)
        {
            try
            {
                if (!port.IsOpen)
                    port.Open();
                // Clearing input before the write keeps leftover bytes from an earlier reply from
                // being matched against this command's expect.
                port.DiscardInBuffer();
                port.Write(cmd + "\r");
                if (!wait)
                    return true;
                StringBuilder sb = new StringBuilder();
                DateTime end = DateTime.Now.AddMilliseconds(Timeout);
                while (DateTime.Now < end)
                {
                    try
                    {
                        sb.Append((char)port.ReadChar());
                    }
                    catch (TimeoutException)
                    {
                        // A per-character timeout is not a failure; the loop keeps retrying until
                        // the overall deadline.
                        continue;
                    }
                    string received = sb.ToString();
                    // ERROR ends the wait early but still fails, because the return value checks
                    // only expect: reply ERROR\r\n with lineEnd \r\n and expect OK breaks and
                    // returns false. An empty expect matches at the first line ending.
                    if (received.EndsWith(lineEnd) && (received.Contains(expect) || received.Contains("ERROR")))
                        break;
                }
                reply = sb.ToString();
                return reply.Contains(expect);
            }
            catch (Exception ex)
            {
                // On any exception, such as a missing or busy port, reply carries the exception
                // message instead of device output.
                reply = ex.Message;
                return false;
            }
        }

        public void Close()
        {
            if (port.IsOpen)
                port.Close();
            port.Dispose();
        }
    }
}
