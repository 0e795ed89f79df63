/*
 * Keeps SSH sessions to two device addresses and an HTTP session to the device's web page, which
 * is used to switch the SSH service on or off. SshSession connects lazily and reuses a live
 * client. After any connect or command exception it closes the client, so the next call starts
 * again from scratch. SSHHelperEx and SSHModelHelper are single shared instances that supply only
 * the host and password. CPEHttpHelper keeps one cookie container across requests, so a login
 * carries over to later calls. SSHFunHelper logs in with the web user and then posts to or reads
 * the SSH endpoint.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Renci.SshNet;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 到设备的 SSH 会话 (SSH.NET): 主机与密码由子类给出, 用户名与端口为 sshConfig.UserName/port;
    /// 设置 sshKeyFile (exe 旁的私钥文件) 存在时也用公钥认证
    /// </summary>
    public abstract class SshSession
    {
        /// <summary>
        /// 当前会话 (未连接时为 null)
        /// </summary>
        public SshClient Session;

        protected abstract string Host { get; }
        protected abstract string Password { get; }

        public bool Connect(ref string msg)
        {
            // Reuses a connected client, so repeated calls do not reconnect.
            if (Session != null && Session.IsConnected)
                return true;
            // Throws away a client that has dropped before a new one is built.
            Close();
            try
            {
                string user = Global.sshConfig.UserName;
                AuthenticationMethod password = new PasswordAuthenticationMethod(user, Password ?? string.Empty);
                // A relative key path is resolved against the program's folder.
                string keyFile = SystemConfig.GetConfigData("sshKeyFile", string.Empty);
                if (keyFile.Length > 0 && !Path.IsPathRooted(keyFile))
                    keyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, keyFile);
                // When the key file exists, both password and private-key authentication are
                // offered. Otherwise only the password is used.
                ConnectionInfo info = File.Exists(keyFile)
                    ? new ConnectionInfo(Host, Global.sshConfig.port, user, password, new PrivateKeyAuthenticationMethod(user, new PrivateKeyFile(keyFile)))
                    : new ConnectionInfo(Host, Global.sshConfig.port, user, password);
                // Caps the connection attempt at 5 seconds.
                info.Timeout = TimeSpan.FromSeconds(5);
                Session = new SshClient(info);
                Session.Connect();
                msg = "SSH connect " + Host + " success";
                return true;
            }
            catch (Exception ex)
            {
                // Leaves Session null after a failure, so the next Connect does not mistake the
                // failed client for a live one.
                Close();
                msg = "SSH connect " + Host + " fail: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 在设备上执行一条命令, result 为其输出
        /// </summary>
        public bool RunCommand(string cmd, ref string result, ref string msg)
        {
            // Connects on demand, so callers need not call Connect first.
            if (!Connect(ref msg))
                return false;
            try
            {
                using (SshCommand command = Session.RunCommand(cmd))
                {
                    result = command.Result;
                    msg = cmd + ": " + result.Trim();
                    // Success means the remote exit status is 0. The result text is filled either
                    // way.
                    return command.ExitStatus == 0;
                }
            }
            catch (Exception ex)
            {
                // An exception may leave the connection broken, so the client is dropped and the
                // next command reconnects.
                Close();
                msg = "SSH " + cmd + " fail: " + ex.Message;
                return false;
            }
        }

        public void Close()
        {
            if (Session != null)
                Session.Dispose();
            Session = null;
        }
    }

    /// <summary>
    /// 与 AP 网关 (sshConfig.Gateway) 的 SSH 会话 (单例)
    /// </summary>
    public class SSHHelperEx : SshSession
    {
        /// <summary>
        /// A single instance per target, so every caller shares one SSH connection.
        /// </summary>
        private static readonly SSHHelperEx instance = new SSHHelperEx();

        public static SSHHelperEx GetInstance() { return instance; }
        /// <summary>
        /// Host and password are read from the settings at each connect, so changed settings apply
        /// from the next new connection.
        /// </summary>
        protected override string Host { get { return Global.sshConfig.Gateway; } }
        protected override string Password { get { return Global.sshConfig.Password; } }
    }

    /// <summary>
    /// 与模块网关 (sshConfig.ModuleGateway) 的 SSH 会话 (单例)
    /// </summary>
    public class SSHModelHelper : SshSession
    {
        private static readonly SSHModelHelper instance = new SSHModelHelper();

        public static SSHModelHelper GetInstance() { return instance; }
        protected override string Host { get { return Global.sshConfig.ModuleGateway; } }
        protected override string Password { get { return Global.sshConfig.ModulePassword; } }
    }

    /// <summary>
    /// 与 CPE 网页 (http://sshConfig.Gateway:WebUIPort/) 的会话 (单例): 登录后的 cookie; 请求与应答为 JSON
    /// </summary>
    public class CPEHttpHelper
    {
        private static readonly CPEHttpHelper instance = new CPEHttpHelper();
        public CookieContainer Cookies;

        public static CPEHttpHelper GetInstance() { return instance; }

        private static string Address(string path)
        {
            // The port comes from the WebUIPort setting, with 80 as the default.
            return "http://" + Global.sshConfig.Gateway + ":" + SystemConfig.GetConfigData("WebUIPort", 80) + path;
        }

        /// <summary>
        /// 发请求 (body 为 null 时 GET, 否则 POST JSON), answer 为应答 JSON
        /// </summary>
        public bool Request(string path, JObject body, ref JObject answer, ref string msg)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Address(path));
                request.Timeout = 5000;
                // Creates the cookie container once and reuses it, so cookies set by the login go
                // out with later requests.
                request.CookieContainer = Cookies ?? (Cookies = new CookieContainer());
                if (body != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());
                    request.Method = "POST";
                    request.ContentType = "application/json";
                    using (Stream s = request.GetRequestStream())
                        s.Write(bytes, 0, bytes.Length);
                }
                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    response = (HttpWebResponse)ex.Response;
                }
                using (response)
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    answer = JObject.Parse(reader.ReadToEnd());
                    // msg includes the reply's "result" field, which is null when the field is
                    // absent.
                    msg = path + ": " + (string)answer["result"];
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception ex)
            {
                msg = "WebUI " + path + " fail: " + ex.Message;
                return false;
            }
        }

        public bool Login(string user, string password, ref string msg)
        {
            // Drops old cookies first, so the login starts a fresh container.
            Close();
            JObject answer = null;
            // Login success is an HTTP 200 reply. The JSON answer is not inspected.
            return Request("/login", new JObject { ["username"] = user, ["password"] = password }, ref answer, ref msg);
        }

        public void Close()
        {
            // The next Request builds a new, empty container, so the device sees no login.
            Cookies = null;
        }
    }

    /// <summary>
    /// CPE 的 SSH 服务开关: 以网页用户 (appConfig.WebUIUser/WebUIPassWord) 登录 CPE 网页后开/关/查 SSH
    /// </summary>
    public static class SSHFunHelper
    {
        public static bool Login(ref string msg)
        {
            if (!CPEHttpHelper.GetInstance().Login(Global.appConfig.WebUIUser, Global.appConfig.WebUIPassWord, ref msg))
            {
                msg = "Login webui error: " + msg;
                return false;
            }
            msg = "Login webui success";
            return true;
        }

        private static bool Switch(string enable, string name, ref string status, ref string msg)
        {
            JObject answer = null;
            // Does not log in by itself. Open and Close send the login cookie only if Login ran
            // earlier.
            bool ok = CPEHttpHelper.GetInstance().Request("/ssh", new JObject { ["enable"] = enable }, ref answer, ref msg);
            status = ok ? "OK" : "FAIL";
            msg = ok ? name + " SSH success" : name + " SSH fail: " + msg;
            return ok;
        }

        /// <summary>
        /// 打开 SSH 服务; 成功时 status 为 "OK"
        /// </summary>
        public static bool OpenSSH(ref string status, ref string msg) { return Switch("1", "Open", ref status, ref msg); }

        public static bool CloseSSH(ref string status, ref string msg) { return Switch("0", "Close", ref status, ref msg); }

        /// <summary>
        /// SSH 服务状态: "1" 开, "0" 关
        /// </summary>
        public static bool CheckSSH(ref string status, ref string msg)
        {
            JObject answer = null;
            // Logs in only when no cookie container exists yet. An existing container is trusted
            // without checking its contents.
            if (CPEHttpHelper.GetInstance().Cookies == null && !Login(ref msg))
                return false;
            if (!CPEHttpHelper.GetInstance().Request("/ssh", null, ref answer, ref msg))
            {
                msg = "Check SSH fail: " + msg;
                return false;
            }
            // Takes the status from the reply's "ssh" field.
            status = (string)answer["ssh"];
            msg = "SSH status:" + status;
            return true;
        }
    }
}
