// Stand-in for the barcode scanner of the function test station (003 cbx_scanCom): a serial device that sends each
// scanned code followed by CR. Here "scanning a label" is setting the device key SCANCODE (AT+SCANCODE=<code> on the
// module's port, or the state file): the scanner sends the new value once, as a pulled trigger does.
// DeviceStub.exe --scanner <state>   (socat joins its stdout to a pseudo-terminal linked as COMn)
using System.IO;
using System.Text;
using System.Threading;

namespace DeviceStub
{
    public partial class Device
    {
        public void Scanner(Stream output, string stateFile)
        {
            string sent = Value("SCANCODE");
            while (true)
            {
                Thread.Sleep(300);
                string code;
                try
                {
                    code = new Device(stateFile).Value("SCANCODE");
                }
                catch (IOException)
                {
                    continue;   // the module is writing the file
                }
                if (code == sent)
                    continue;
                sent = code;
                if (code.Length == 0)
                    continue;
                byte[] bytes = Encoding.ASCII.GetBytes(code + "\r");
                output.Write(bytes, 0, bytes.Length);
                output.Flush();
                System.Console.Error.WriteLine("DeviceStub scanner: sent " + code);
            }
        }
    }
}
