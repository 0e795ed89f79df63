/*
 * Reads a current meter over its own serial port for a set number of seconds and judges the
 * average against a threshold. At the start of each second, Test raises TimerDownEv with the
 * seconds left. After that second's samples it raises ShowCurrentEv with the running average in
 * mA. At the end it compares the final average with Global.funcTestCfg.ChargeCurrentGate.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Threading;

namespace Notion.ProductionTools
{
    public delegate void TDMTimerDown(int seconds);
    public delegate void TDMShowCurrent(int current);

    /// <summary>
    /// 电流表 (串口, 9600 8N1, SCPI): 发 "READ?" 应答一行电流值 (安培, 如 "+8.500000E-01")
    /// </summary>
    public class TDMTest
    {
        private readonly string portName;
        /// <summary>
        /// 剩余秒数
        /// </summary>
        public event TDMTimerDown TimerDownEv;
        /// <summary>
        /// 平均电流 (mA)
        /// </summary>
        public event TDMShowCurrent ShowCurrentEv;

        public TDMTest(string portName)
        {
            this.portName = portName;
        }

        /// <summary>
        /// 每秒采样 sampling 次, 共 samplingTime 秒; 平均电流不小于 funcTestCfg.ChargeCurrentGate (mA) 为通过
        /// </summary>
        public bool Test(int sampling, int samplingTime, ref string msg)
        {
            double sum = 0;
            int count = 0;
            try
            {
                using (SerialPort port = new SerialPort(portName, 9600, Parity.None, 8) { ReadTimeout = 1000, NewLine = "\n" })
                {
                    port.Open();
                    for (int s = samplingTime; s > 0; s--)
                    {
                        TimerDownEv?.Invoke(s);
                        // A sampling value below 1 is treated as 1, so each second sends at least
                        // one READ?.
                        for (int i = 0; i < Math.Max(1, sampling); i++)
                        {
                            port.DiscardInBuffer();
                            port.Write("READ?\n");
                            double value;
                            // A reply that does not parse as a number is skipped without failing
                            // the test, and the pause below still runs.
                            if (double.TryParse(port.ReadLine().Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                            {
                                // Amperes are scaled to mA: "+8.500000E-01" parses to 0.85 and
                                // adds 850.
                                sum += value * 1000;
                                count++;
                            }
                            // The sleep splits the second among the samples, so sampling 4 waits
                            // 250 ms each time. Read time adds to this, so each outer step runs
                            // longer than one second.
                            Thread.Sleep(1000 / Math.Max(1, sampling));
                        }
                        if (count > 0)
                            ShowCurrentEv?.Invoke((int)(sum / count));
                    }
                }
            }
            catch (Exception ex)
            {
                msg = "Current test fail: " + ex.Message;
                return false;
            }
            if (count == 0)
            {
                msg = "Current test fail: no sample";
                return false;
            }
            int avg = (int)(sum / count);
            int gate;
            // If the gate text is not an integer, no threshold applies and any sampled average
            // passes.
            if (int.TryParse(Global.funcTestCfg.ChargeCurrentGate, out gate) && avg < gate)
            {
                msg = string.Format("Current test fail: {0}mA < {1}mA", avg, gate);
                return false;
            }
            msg = string.Format("Current test pass: {0}mA", avg);
            return true;
        }
    }
}
