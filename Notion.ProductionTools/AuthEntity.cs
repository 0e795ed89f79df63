namespace Notion.ProductionTools
{
    /// <summary>
    /// AT 解锁密钥 (Global.GetAuth 从设置读取; 由 Global.PasswordByIMEI 与 IMEI 算出解锁密码)
    /// </summary>
    public class AuthEntity
    {
        public string ATUnlock16front = string.Empty;
        public string ATUnlock16back = string.Empty;
    }
}
