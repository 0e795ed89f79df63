// Stand-in for the MES server of joint mode (the real server cannot be had here).
// A small HTTP server on 127.0.0.1 that keeps its data in a JSON file (seed: stubs/mes/mes.json):
//   {"numbers": [ {"PCBASN","SN","IMEI","WIFI_MAC","5G_MAC","VICCID"} ... ], "written": { "<pcbasn>": {writeInfo} } }
// POST /interface/WriteNum   {"method":"WriteNum","ack":1,"params":{"pcbasn",...}}
//        -> {"ack":"2","status":"200","message":..,"result":{"execFlag":"1"}}  (execFlag "0" when pcbasn is empty or already written)
//                             {"method":"WriteNum","ack":3,"params":{"pcbasn",...},"writeInfo":{...}}
//        -> {"ack":"4","status":"200","message":..}  (writeInfo kept under "written")
// POST /interface/getNumber  {"method":"getNumber","params":{"value","condition":"IMEI|SN|PCBASN",...}}
//        -> {"status":"200","message":..,"result":{ the number record }}  or status "404" when none matches
// 003 (function test station):
//   data: "functionCheck": {spotEnable, funSpotCheck, esim1Library/2/3 ["start:end"], funckOptions {oneKey, segment}},
//         "functest": { "<pcbasn>": {result, workStation, funInfo} } (the reports)
// POST /interface/FunctionCheck {"method":"FunctionCheck","ack":1,"params":{"pcbasn","workStation","proName",...}}
//        -> {"ack":"2","status":"200","message":..,"result":{"execFlag":"1"|"0", spotEnable, esim*Library, funckOptions}}
//           (execFlag "1" when the pcbasn is one of "numbers": the MES knows the unit)
//                               {"method":"FunctionCheck","ack":3,"params":{"pcbasn","data":"1"|"0",...},"funInfo":{...}}
//        -> {"ack":"4","status":"200" (pass kept) | "405" (fail kept),"message":..}  (kept under "functest")
// GET  /interface/getProConfig?batch=B -> {"status":"200","data":{"funSpotCheck":..,"batch":B}}
// MesStub.exe <port> <data file>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MesStub
{
    public static class Mes
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            string dataFile = args.Length > 1 ? args[1] : "mes.json";
            if (!File.Exists(dataFile))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mes", "mes.json"), dataFile);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.Error.WriteLine("MesStub: listening on 127.0.0.1:" + port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                JObject answer;
                try
                {
                    JObject request = body.Length > 0 ? JObject.Parse(body)
                        : new JObject { ["params"] = new JObject { ["batch"] = context.Request.QueryString["batch"] } };
                    answer = Answer(context.Request.Url.AbsolutePath, request, dataFile);
                }
                catch (Exception ex)
                {
                    answer = new JObject { ["status"] = "500", ["message"] = ex.Message };
                }
                Console.Error.WriteLine("MesStub: " + context.Request.Url.AbsolutePath + " " + body + " -> " + answer.ToString(Formatting.None));
                byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public static JObject Answer(string path, JObject request, string dataFile)
        {
            JObject data = JObject.Parse(File.ReadAllText(dataFile));
            JObject param = (JObject)request["params"];
            if (path == "/interface/WriteNum")
            {
                string pcbasn = (string)param["pcbasn"];
                JObject written = (JObject)data["written"];
                if ((int)request["ack"] == 1)
                {
                    bool may = !string.IsNullOrEmpty(pcbasn) && written[pcbasn] == null;
                    return new JObject
                    {
                        ["ack"] = "2", ["status"] = "200",
                        ["message"] = may ? "PCBASN " + pcbasn + " may be written." : "PCBASN [" + pcbasn + "] is empty or already written.",
                        ["result"] = new JObject { ["execFlag"] = may ? "1" : "0" },
                    };
                }
                written[pcbasn] = request["writeInfo"];
                File.WriteAllText(dataFile, data.ToString(Formatting.Indented));
                return new JObject { ["ack"] = "4", ["status"] = "200", ["message"] = "Write record of " + pcbasn + " saved." };
            }
            if (path == "/interface/getNumber")
            {
                string column = (string)param["condition"];
                string value = (string)param["value"];
                JObject row = data["numbers"].Cast<JObject>().FirstOrDefault(r => (string)r[column] == value);
                return row == null
                    ? new JObject { ["status"] = "404", ["message"] = "No query " + column + ":" + value + " records exist on the server" }
                    : new JObject { ["status"] = "200", ["message"] = "Query " + value + " success.", ["result"] = row };
            }
            if (path == "/interface/FunctionCheck")
            {
                string pcbasn = (string)param["pcbasn"];
                if ((int)request["ack"] == 1)
                {
                    bool known = !string.IsNullOrEmpty(pcbasn) && data["numbers"].Any(r => (string)r["PCBASN"] == pcbasn);
                    JObject result = (JObject)data["functionCheck"].DeepClone();
                    result["execFlag"] = known ? "1" : "0";
                    return new JObject
                    {
                        ["ack"] = "2", ["status"] = "200",
                        ["message"] = known ? "PCBASN " + pcbasn + " may be tested." : "PCBASN [" + pcbasn + "] is not in the MES.",
                        ["result"] = result,
                    };
                }
                bool pass = (string)param["data"] == "1";
                data["functest"][pcbasn ?? ""] = new JObject
                {
                    ["result"] = pass ? "PASS" : "FAIL", ["workStation"] = param["workStation"], ["funInfo"] = request["funInfo"],
                };
                File.WriteAllText(dataFile, data.ToString(Formatting.Indented));
                return new JObject
                {
                    ["ack"] = "4", ["status"] = pass ? "200" : "405",
                    ["message"] = (pass ? "PASS" : "FAIL") + " record of " + pcbasn + " saved.",
                };
            }
            if (path == "/interface/getProConfig")
                return new JObject
                {
                    ["status"] = "200",
                    ["data"] = new JObject { ["funSpotCheck"] = data["functionCheck"]["funSpotCheck"], ["batch"] = param["batch"] },
                };
            return new JObject { ["status"] = "404", ["message"] = "Unknown interface " + path };
        }
    }
}
