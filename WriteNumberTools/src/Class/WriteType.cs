namespace WriteNumberTools.Class
{
    /// <summary>
    /// 一键写号方式 (设置 SMT_Onekey / ACCESS_Onekey)
    /// </summary>
    public enum WriteType
    {
        /// <summary>
        /// UNKNOWN is 0, the value an unset WriteType field holds.
        /// </summary>
        UNKNOWN = 0,
        SMT = 1,
        ACCESS = 2,
    }
}
