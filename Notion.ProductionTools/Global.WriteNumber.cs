using System;
using System.Security.Cryptography;
using System.Text;
using NLog;
using Notion.ProductionTools.AllEnum;
using Notion.ProductionTools.Components;
using Notion.ProductionTools.Service;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 全局变量: 写号工具 (WriteNumberTools) 用到的成员
    /// </summary>
    public partial class Global
    {
        /// <summary>
        /// 联机 (MES) 配置
        /// </summary>
        public static JointConfig jointConfig = new JointConfig();
        /// <summary>
        /// 写号配置
        /// </summary>
        public static WriteNumCfg writeNumCfg = new WriteNumCfg();
        /// <summary>
        /// 单项读取按钮开关
        /// </summary>
        public static SingleRead singleRead = new SingleRead();
        /// <summary>
        /// 单项写入按钮开关
        /// </summary>
        public static SingleWrite singleWrite = new SingleWrite();
        /// <summary>
        /// 一键读取项
        /// </summary>
        public static OneKeyRead oneKeyRead = new OneKeyRead();
        /// <summary>
        /// 写号后自动清空的输入框
        /// </summary>
        public static AutoClear autoClear = new AutoClear();
        /// <summary>
        /// 读取后比对的期望值
        /// </summary>
        public static CompareItem compareItem = new CompareItem();
        /// <summary>
        /// 模块 AT 串口已插入
        /// </summary>
        public static bool USBInsert = false;
        /// <summary>
        /// 授权有效期 (indate); 此处没有授权数据, 保持为空
        /// </summary>
        public static string endDate = string.Empty;

        #region IMEI
        /// <summary>
        /// IMEI 校验位 (Luhn): 14 位 IMEI 的第 15 位
        /// </summary>
        public static string GetIMEICheckDigit(string imei14)
        {
            int sum = 0;
            for (int i = 0; i < 14; i++)
            {
                int d = imei14[i] - '0';
                if (i % 2 == 1)
                {
                    d *= 2;
                    if (d > 9) d -= 9;
                }
                sum += d;
            }
            return ((10 - sum % 10) % 10).ToString();
        }

        /// <summary>
        /// 由 IMEI 与授权密钥算出 AT 解锁密码: MD5(front + IMEI + back) 的十六进制大写, 取前 bit 位
        /// </summary>
        public static string PasswordByIMEI(string imei, PasswordBit bit, string front, string back)
        {
            if (string.IsNullOrEmpty(imei))
                return string.Empty;
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes((front ?? "") + imei + (back ?? "")));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("X2"));
                return sb.ToString().Substring(0, (int)bit);
            }
        }

        /// <summary>
        /// 由模块 IMEI 算出 WebUI 密码 (P500 平台), 存入 appConfig.WebUIPassWord
        /// imei 为空时从模块读取
        /// </summary>
        public static bool GetWebUIPassWordFromIMEI(string imei)
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(imei))
            {
                if (!new PlatService(platformType).ReadIMEI(ref imei, ref msg))
                {
                    logger.Log(LogLevel.Error, "GetWebUIPassWordFromIMEI: " + msg);
                    return false;
                }
            }
            appConfig.WebUIPassWord = PasswordByIMEI(imei, PasswordBit.Sixteen, appConfig.CPEKingKey, appConfig.WebUIUser);
            return true;
        }
        #endregion
    }

    /// <summary>
    /// 全局动态数据 (运行中变化的值)
    /// </summary>
    public static class GlobalDynamic
    {
    }
}
