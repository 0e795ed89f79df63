using System;
using System.Net;
using Notion.ProductionTools.Service;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 与 AP 网关 (sshConfig.Gateway) 的 SSH 会话 (单例); Close 断开会话
    /// </summary>
    public class SSHHelperEx
    {
        private static readonly SSHHelperEx instance = new SSHHelperEx();
        /// <summary>
        /// 当前会话 (未连接时为 null)
        /// </summary>
        public IDisposable Session;

        public static SSHHelperEx GetInstance() { return instance; }

        public void Close()
        {
            if (Session != null)
                Session.Dispose();
            Session = null;
        }
    }

    /// <summary>
    /// 与模块网关 (sshConfig.ModuleGateway) 的 SSH 会话 (单例)
    /// </summary>
    public class SSHModelHelper
    {
        private static readonly SSHModelHelper instance = new SSHModelHelper();
        public IDisposable Session;

        public static SSHModelHelper GetInstance() { return instance; }

        public void Close()
        {
            if (Session != null)
                Session.Dispose();
            Session = null;
        }
    }

    /// <summary>
    /// 与 CPE 网页 (http://sshConfig.Gateway) 的会话 (单例): 登录后的 cookie
    /// </summary>
    public class CPEHttpHelper
    {
        private static readonly CPEHttpHelper instance = new CPEHttpHelper();
        public CookieContainer Cookies;

        public static CPEHttpHelper GetInstance() { return instance; }

        public void Close()
        {
            Cookies = null;
        }
    }

    /// <summary>
    /// CPE 的 SSH 服务开关: 以网页用户登录后开/关 SSH (经模块指令 WEBLOGIN, PlatService.SetSSH/ReadSSH)
    /// </summary>
    public static class SSHFunHelper
    {
        private static PlatService Service { get { return new PlatService(Global.platformType); } }

        public static bool Login(ref string msg)
        {
            if (!Service.SetAT("WEBLOGIN", Global.appConfig.WebUIUser + "," + Global.appConfig.WebUIPassWord, ref msg))
            {
                msg = "Login webui error: " + msg;
                return false;
            }
            msg = "Login webui success";
            return true;
        }

        public static bool OpenSSH(ref string status, ref string msg)
        {
            bool ok = Service.SetSSH(true, ref msg);
            status = ok ? "OK" : "FAIL";
            return ok;
        }

        public static bool CloseSSH(ref string status, ref string msg)
        {
            bool ok = Service.SetSSH(false, ref msg);
            status = ok ? "OK" : "FAIL";
            return ok;
        }

        /// <summary>
        /// SSH 服务状态: "1" 开, "0" 关
        /// </summary>
        public static bool CheckSSH(ref string status, ref string msg)
        {
            bool open = false;
            bool ok = Service.ReadSSH(ref open, ref msg);
            status = open ? "1" : "0";
            return ok;
        }
    }
}
