/*
 * Thin wrappers over HttpWebRequest for MES calls. Create applies the timeout, user agent and
 * cookies. The POST and GET methods return the raw response, and GetResponseString reads its body
 * as UTF-8 and disposes it. Callers own a response until they pass it to GetResponseString.
 */
using System.IO;
using System.Net;
using System.Text;

namespace Notion.ProductionTools
{
    /// <summary>
    /// HTTP 请求 (MES 接口)
    /// </summary>
    public static class HttpRequestHelper
    {
        /// <summary>
        /// POST JSON; timeout 为 0 时用默认超时
        /// </summary>
        public static HttpWebResponse CreatePostHttpResponse(string url, int timeout, string parameters, string userAgent, CookieCollection cookies)
        {
            HttpWebRequest request = Create(url, timeout, userAgent, cookies);
            request.Method = "POST";
            request.ContentType = "application/json;charset=utf-8";
            // A null body is sent as an empty one, with ContentLength 0.
            byte[] body = Encoding.UTF8.GetBytes(parameters ?? string.Empty);
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            // GetResponse throws WebException on error status codes and on timeouts, so callers
            // get an exception rather than an error response.
            return (HttpWebResponse)request.GetResponse();
        }

        public static HttpWebResponse CreateGetHttpResponse(string url, int timeout, string userAgent, CookieCollection cookies)
        {
            HttpWebRequest request = Create(url, timeout, userAgent, cookies);
            request.Method = "GET";
            return (HttpWebResponse)request.GetResponse();
        }

        /// <summary>
        /// 读出应答内容 (UTF-8)
        /// </summary>
        public static string GetResponseString(HttpWebResponse response)
        {
            // Disposing the response here frees the connection; the response must not be used
            // after this call.
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static HttpWebRequest Create(string url, int timeout, string userAgent, CookieCollection cookies)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Zero or a negative value keeps the HttpWebRequest default timeout of 100 seconds.
            if (timeout > 0)
                request.Timeout = timeout;
            if (!string.IsNullOrEmpty(userAgent))
                request.UserAgent = userAgent;
            if (cookies != null)
            {
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(cookies);
            }
            return request;
        }
    }
}
