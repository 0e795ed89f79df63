/*
 * Platform types named by the platformType setting, with values numbered implicitly in declaration
 * order.
 */
namespace Notion.ProductionTools.Components
{
    /// <summary>
    /// 平台类型 (设置文件 platformType 的值)
    /// </summary>
    public enum PlatformType
    {
        None = 0,
        /// <summary>
        /// Qualcomm is 1 and each later name adds one, so inserting a name renumbers all the names
        /// after it. UNISOC and Unisoc are distinct members.
        /// </summary>
        Qualcomm, Qualcomm_30, QCOM9x07, QCOM9x07v2, MDM9x07, 高通ENCLBT移动M7,
        MTK, Mediatek, MTK100, MTK100_VZ, MTK200_TDD_FWA, GATEWAY_MTK, P500, P500_MTK, P500_Qualcomm,
        UNISOC, UNISOCPRO, Unisoc, RDA, ASR581x_2, EC616v2,
        AltairFM, FibocomMPCIe, AFSM730_B, AFSM730_C, CM730, AraLTE, MarlinLTE, VELA,
        MACAU, MACAU_VZ, MCP, TDD, ROUTER, Router, MOBILE, PHONE, CKPU, QSPI3, GANNEW, NBTest,
        Square, Stream, Verisilicon, Verisilicon2, Roche, Callisto, 气密性测试台,
    }
}
