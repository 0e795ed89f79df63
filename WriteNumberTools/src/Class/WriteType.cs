namespace WriteNumberTools.Class
{
    /// <summary>
    /// 一键写号方式 (设置 SMT_Onekey / ACCESS_Onekey); ACCESS 与 Access 为同一方式
    /// </summary>
    public enum WriteType
    {
        UNKNOWN = 0,
        SMT = 1,
        ACCESS = 2,
        Access = 2,
    }
}
