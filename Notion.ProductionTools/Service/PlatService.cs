/*
 * Talks to the module over the serial port described by Global.serialsConfig, one command per
 * call. SendAT opens a new port for each command, writes it with a trailing carriage return and
 * collects reply lines until OK, an error line or the deadline. QueryAT and SetAT build AT+KEY?
 * and AT+KEY=value on top of it. A static lock makes commands from every PlatService instance take
 * turns on the port.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using Notion.ProductionTools.Components;

namespace Notion.ProductionTools.Service
{
    /// <summary>
    /// 平台服务: 经模块的 AT 串口 (Global.serialsConfig) 读写模块
    /// 指令以 \r 结尾, 应答以 OK 或 ERROR 行结束 (指令集见 stubs/README.md)
    /// </summary>
    public partial class PlatService
    {
        private readonly PlatformType platformType;
        private static readonly object portLock = new object();

        public PlatService(PlatformType platformType)
        {
            this.platformType = platformType;
        }

        /// <summary>
        /// 发送一条 AT 指令; response 为 OK 之前的应答行 (不含回显), 以 \r\n 分隔
        /// </summary>
        public bool SendAT(string cmd, ref string response, ref string msg, int timeout = 0)
        {
            SerialsConfig cfg = Global.serialsConfig;
            if (string.IsNullOrEmpty(cfg.portName))
            {
                msg = "Serial port not found.";
                return false;
            }
            // A timeout of zero or less falls back to the configured value, which is what QueryAT,
            // SetAT and Action always get.
            if (timeout <= 0)
                timeout = cfg.timeout;
            lock (portLock)
            {
                try
                {
                    using (SerialPort port = new SerialPort(cfg.portName, cfg.baudRate, cfg.parity, cfg.dataBits))
                    {
                        // Each ReadLine waits at most 200 ms, so the loop checks the overall
                        // deadline often; a TimeoutException just loops again.
                        port.ReadTimeout = 200;
                        port.Open();
                        // Stale bytes from earlier traffic are dropped before writing, so only
                        // this command's reply is read.
                        port.DiscardInBuffer();
                        port.Write(cmd + "\r");
                        StringBuilder answer = new StringBuilder();
                        DateTime end = DateTime.Now.AddMilliseconds(timeout);
                        while (DateTime.Now < end)
                        {
                            string line;
                            try { line = port.ReadLine().Trim(); }
                            catch (TimeoutException) { continue; }
                            // Blank lines and the echoed command are skipped; the echo is only
                            // recognised when it matches cmd exactly after trimming.
                            if (line.Length == 0 || line == cmd)
                                continue;
                            if (line == "OK")
                            {
                                response = answer.ToString().TrimEnd();
                                return true;
                            }
                            // +CME ERROR lines carry a code after the prefix, so they are matched
                            // by prefix; the partial reply is still returned in response.
                            if (line == "ERROR" || line.StartsWith("+CME ERROR"))
                            {
                                msg = cmd + " : " + line;
                                response = answer.ToString().TrimEnd();
                                return false;
                            }
                            answer.Append(line).Append("\r\n");
                        }
                        // Reached when neither OK nor an error line arrives before the deadline,
                        // for example within a 3000 ms timeout.
                        msg = cmd + " : timeout";
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Port failures, such as a busy or missing port, land here with the exception
                    // text as msg.
                    msg = ex.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// 读取: AT+KEY? 应答 "+KEY: value", 返回 value
        /// </summary>
        public bool QueryAT(string key, ref string value, ref string msg)
        {
            string response = string.Empty;
            if (!SendAT("AT+" + key + "?", ref response, ref msg))
                return false;
            string head = "+" + key + ":";
            // Only the first line starting with "+KEY:" counts: for AT+SN? a reply "+SN: ABC123"
            // yields "ABC123".
            foreach (string line in response.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.StartsWith(head))
                {
                    value = line.Substring(head.Length).Trim();
                    return true;
                }
            }
            // An OK reply with no matching line is still a failure, and the raw reply goes into
            // msg.
            msg = "AT+" + key + "? : " + response;
            return false;
        }

        /// <summary>
        /// 写入: AT+KEY=value 应答 OK
        /// </summary>
        public bool SetAT(string key, string value, ref string msg)
        {
            string response = string.Empty;
            return SendAT("AT+" + key + "=" + value, ref response, ref msg);
        }
    }
}
