/*
 * Sends hex frames over a serial port and collects the reply bytes, for boards such as relay
 * boards. SyncSendDataHex wraps one frame in a list and passes it to SyncSendDataHexList. That
 * method opens the port from SerialsConfig, sends the frames in order and closes the port at the
 * end, so each call holds the port for its whole run.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 十六进制帧串口 (继电器板等): 发一帧, 收回应答字节
    /// </summary>
    public class AsyncHexSerialPort
    {
        private readonly SerialsConfig config;

        public AsyncHexSerialPort(SerialsConfig config)
        {
            this.config = config;
        }

        /// <summary>
        /// 发送一帧; reply 为应答字节的十六进制 (空格分隔), 有应答即成功
        /// </summary>
        public bool SyncSendDataHex(byte[] frame, ref string reply, string lineEnd)
        {
            return SyncSendDataHexList(new List<byte[]> { frame }, ref reply, lineEnd);
        }

        /// <summary>
        /// 依次发送多帧, 每帧等待应答; reply 为各帧应答, 以 lineEnd 分隔
        /// </summary>
        public bool SyncSendDataHexList(List<byte[]> frames, ref string reply, string lineEnd)
        {
            StringBuilder sb = new StringBuilder();
            bool ok = true;
            try
            {
                using (SerialPort port = new SerialPort(config.portName, config.baudRate, config.parity, config.dataBits))
                {
                    port.Open();
                    foreach (byte[] frame in frames)
                    {
                        // Clearing stale input first keeps bytes left over from an earlier frame
                        // out of this frame's reply.
                        port.DiscardInBuffer();
                        port.Write(frame, 0, frame.Length);
                        List<byte> answer = new List<byte>();
                        DateTime end = DateTime.Now.AddMilliseconds(config.timeout);
                        // Reading stops at the timeout or once as many bytes as the frame length
                        // have arrived. For example, a 4-byte frame with timeout 3000 waits at
                        // most about 3 s for 4 bytes, polling every 10 ms.
                        while (DateTime.Now < end && answer.Count < frame.Length)
                        {
                            if (port.BytesToRead > 0)
                                answer.Add((byte)port.ReadByte());
                            else
                                Thread.Sleep(10);
                        }
                        // A frame with no reply makes the whole result false, but the remaining
                        // frames are still sent. The content of a reply is not checked.
                        ok &= answer.Count > 0;
                        sb.Append(BitConverter.ToString(answer.ToArray()).Replace("-", " ")).Append(lineEnd);
                    }
                }
                reply = sb.ToString();
                return ok;
            }
            catch (Exception ex)
            {
                reply = ex.Message;
                return false;
            }
        }
    }
}
