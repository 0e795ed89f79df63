/*
 * Connects each single-test button to its test method, lets the operator choose the work station
 * from the menu, and tidies the scan box. Every button handler only calls FuncCall with its own
 * button and the test method, so each test method has to fit the delegate FuncCall takes, as
 * ReadWIFIStrenth's bool (ref string) does. The station choice goes into toolType, the toolType
 * setting and the window title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Notion.ProductionTools;
using Notion.ProductionTools.AllEnum;

namespace FuncTestTools
{
    /// <summary>
    /// 界面上接好但缺少的事件处理 (按钮 -> FuncCall(按钮, 测试项))
    /// </summary>
    public partial class FrmMain : Form
    {
        #region 单项按钮
        private void BtnReadSN_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadSN, ReadSN);
        }

        private void BtnReadPCBASN_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadPCBASN, ReadPCBASN);
        }

        private void BtnReadWIFIMAC_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadWIFIMAC, ReadWIFIMAC);
        }

        private void BtnReadSSID_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadSSID, ReadSSID);
        }

        private void BtnReadWIFIKEY_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadWIFIKEY, ReadWIFIKEY);
        }

        private void BtnReadBAND_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadBAND, ReadBAND);
        }

        private void BtnReadBANKS_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadBANKS, ReadBANKS);
        }

        private void BtnReadSIM_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadSIM, ReadSIM);
        }

        private void BtnReadSD_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadSD, ReadSD);
        }

        private void BtnReadWIFI_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadWIFI, ReadWIFI);
        }

        private void BtnReadWIFIStrenth_Click(object sender, EventArgs e)
        {
            // ReadWIFIStrenth is the 2.4G test in the Devices part of FrmMain; it can take up to
            // 10 tries with 500 ms pauses and one adapter restart before returning.
            FuncCall(btnReadWIFIStrenth, ReadWIFIStrenth);
        }

        private void BtnCharge_Click(object sender, EventArgs e)
        {
            FuncCall(btnCharge, ReadCharger);
        }

        private void BtnRFCheck_Click(object sender, EventArgs e)
        {
            FuncCall(btnRFCheck, RFCheck);
        }

        private void Button_readlock_Click(object sender, EventArgs e)
        {
            // In the Button_* handlers the button field and method passed are what count, not the
            // handler name: this one passes btnReadLockPn with ReadLockPn.
            FuncCall(btnReadLockPn, ReadLockPn);
        }

        private void Button_checkate_Click(object sender, EventArgs e)
        {
            FuncCall(btnCheckATE, CheckATE);
        }

        private void Button_unlock_Click(object sender, EventArgs e)
        {
            FuncCall(btnUnLockPn, UnLockPn);
        }

        private void Button_closeate_Click(object sender, EventArgs e)
        {
            FuncCall(btnCloseATE, CloseATE);
        }

        private void Button_lock_Click(object sender, EventArgs e)
        {
            FuncCall(btnLockPn, LockPn);
        }

        private void Button_openate_Click(object sender, EventArgs e)
        {
            FuncCall(btnOpenATE, OpenATE);
        }

        private void Button_reset_Click(object sender, EventArgs e)
        {
            // Reset and Restart are separate test methods, each tied to its own button.
            FuncCall(btnReset, Reset);
        }

        private void Button_restart_Click(object sender, EventArgs e)
        {
            FuncCall(btnRestart, Restart);
        }

        private void Button_productmode_Click(object sender, EventArgs e)
        {
            // Production and non-production modes are set by separate methods on separate buttons.
            FuncCall(btnProduction, SetProductMode);
        }

        private void Button_noproductmode_Click(object sender, EventArgs e)
        {
            FuncCall(btnNonProduction, SetNonProductMode);
        }

        private void Button_readmode_Click(object sender, EventArgs e)
        {
            FuncCall(btnR_Mode, ReadMode);
        }

        private void BtnReadBANDLte_Click(object sender, EventArgs e)
        {
            FuncCall(btnReadBandLte, ReadBANDLte);
        }

        private void Btn_typeA_Click(object sender, EventArgs e)
        {
            FuncCall(btn_typeA, CheckTypeA);
        }

        private void WIFICAL_Click(object sender, EventArgs e)
        {
            FuncCall(WIFICAL, CheckWIFICAL);
        }

        private void Btn_bt_Click(object sender, EventArgs e)
        {
            FuncCall(btn_bt, BTCheck);
        }

        private void Btn_closeBT_Click(object sender, EventArgs e)
        {
            FuncCall(btn_closeBT, BTClose);
        }

        private void BtnOpenWIFICAL_Click(object sender, EventArgs e)
        {
            FuncCall(btnOpenWIFICAL, OpenWIFICAL);
        }

        private void Btn_checkpower_Click(object sender, EventArgs e)
        {
            FuncCall(btn_checkpower, CheckBatteryPower);
        }

        private void BtnRead5GWIFI_Click(object sender, EventArgs e)
        {
            // Passes Read5GWIFI, which is a different method from the Read5GWIFIStrenth named in
            // the 2.4G test's summary.
            FuncCall(btnRead5GWIFI, Read5GWIFI);
        }

        private void BtnNetworkTest1803_Click(object sender, EventArgs e)
        {
            FuncCall(BtnNetworkTest1803, NetworkTest1803);
        }

        private void BtnReadBrLanIP_Click(object sender, EventArgs e)
        {
            FuncCall(BtnReadBrLanIP, ReadBrLanIP);
        }

        private void BtnNal_Click(object sender, EventArgs e)
        {
            FuncCall(BtnNal, ReadNal);
        }

        private void BtnDeviceModel_Click(object sender, EventArgs e)
        {
            FuncCall(BtnDeviceModel, ReadDeviceModel);
        }

        private void BtnCustomer_Click(object sender, EventArgs e)
        {
            FuncCall(BtnCustomer, ReadCustomerCode);
        }

        private void BtnShortCode_Click(object sender, EventArgs e)
        {
            FuncCall(BtnShortCode, ReadShortCode);
        }

        private void BtnCheckADC_Click(object sender, EventArgs e)
        {
            FuncCall(btnCheckADC, CheckADC);
        }

        #endregion

        #region 工位菜单
        /// <summary>
        /// 选择工位: 0 SMT 功能测试, 1 组装功能测试, 2 组装工位检查; 记入设置 toolType
        /// </summary>
        private void SelectToolType(int type, ToolStripMenuItem item)
        {
            // Callers pass index and menu item together: 0 with SMTMenuItem, 1 with AssemMenuItem,
            // 2 with CheckMenuItem.
            toolType = type;
            // Each item is checked only when it is the one passed, so exactly one of the three
            // shows checked.
            SMTMenuItem.Checked = item == SMTMenuItem;
            AssemMenuItem.Checked = item == AssemMenuItem;
            CheckMenuItem.Checked = item == CheckMenuItem;
            // The choice is written to the toolType setting right away, not only when the form
            // closes.
            SystemConfig.WriteConfigData(Tags.toolType, type.ToString(), true);
            // Everything from the first '-' is taken as the old station suffix: "Tool - SMT" is
            // cut to "Tool" and given " - " plus the new item's text; a title without '-' just
            // gains the suffix.
            Text = Text.Split('-')[0].TrimEnd() + " - " + item.Text;
        }

        private void SMTMenuItem_Click(object sender, EventArgs e)
        {
            SelectToolType(0, SMTMenuItem);
        }

        private void AssemMenuItem_Click(object sender, EventArgs e)
        {
            SelectToolType(1, AssemMenuItem);
        }

        private void CheckMenuItem_Click(object sender, EventArgs e)
        {
            SelectToolType(2, CheckMenuItem);
        }
        #endregion

        #region 扫描框
        /// <summary>
        /// 扫描值去掉首尾空白 (扫描枪可能带空格)
        /// </summary>
        private void TxtScan_TextChanged(object sender, EventArgs e)
        {
            // Example: "  SN123 " becomes "SN123".
            string text = txtScan.Text.Trim();
            // Assigning Text raises TextChanged again; that second pass finds nothing to trim, so
            // it does not loop.
            if (text != txtScan.Text)
            {
                txtScan.Text = text;
                // Puts the caret at the end, 5 for SN123, so further input appends.
                txtScan.SelectionStart = text.Length;
            }
        }

        /// <summary>
        /// 获得焦点: 高亮并全选, 下一次扫描覆盖旧值
        /// </summary>
        private void TxtScan_Enter(object sender, EventArgs e)
        {
            // The tint marks the box with focus; TxtScan_Leave restores the window color.
            txtScan.BackColor = Color.LightYellow;
            // Selecting all lets the next scan replace the old value instead of appending to it.
            txtScan.SelectAll();
        }

        private void TxtScan_Leave(object sender, EventArgs e)
        {
            txtScan.BackColor = SystemColors.Window;
        }
        #endregion
    }
}
