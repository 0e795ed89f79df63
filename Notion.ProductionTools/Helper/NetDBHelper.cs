/*
 * Fetches one number record from a network service and returns its fields as a dictionary from
 * name to text. A JSON request carrying the search value, condition name, product, sub-product and
 * batch is posted to the service address plus GetNumber. The reply is accepted only when its
 * status is the string "200". Any network, parsing or shape error is caught, and its message comes
 * back through msg with a false result.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Notion.ProductionTools.AllEnum;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 网络号段库 (MES): POST InterfaceAddress + /interface/getNumber
    /// 请求 {"method":"getNumber","params":{"value","condition","proName","subProName","batch"}}
    /// 应答 {"status":"200","message":"...","result":{"SN":"...","IMEI":"...",...}}
    /// </summary>
    public static class NetDBHelper
    {
        public const string GetNumber = "/interface/getNumber";

        public static bool ReadNetDB(string interfaceAddress, string value, string proName, string subProName, string batch, ref Dictionary<string, string> data, ref string msg, SelectCondition cond)
        {
            try
            {
                JObject request = new JObject
                {
                    ["method"] = "getNumber",
                    ["params"] = new JObject
                    {
                        ["value"] = value,
                        ["condition"] = cond.ToString(),
                        ["proName"] = proName,
                        ["subProName"] = subProName,
                        ["batch"] = batch,
                    },
                };
                string response = HttpRequestHelper.GetResponseString(
                    HttpRequestHelper.CreatePostHttpResponse(interfaceAddress + GetNumber, 0, request.ToString(Formatting.None), null, null));
                // A reply that is not JSON throws here and is reported by the catch.
                JObject answer = JObject.Parse(response);
                // msg takes the service's message even when the status is not "200", so the caller
                // can show why the lookup failed.
                msg = (string)answer["message"];
                // Compares the status as text, so a status sent as the string "200" passes.
                if ((string)answer["status"] != "200")
                    return false;
                data = new Dictionary<string, string>();
                // A missing result, or one that is not an object, ends in the catch with that
                // exception's message.
                foreach (var item in (JObject)answer["result"])
                    data[item.Key] = (string)item.Value;
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }
    }
}
