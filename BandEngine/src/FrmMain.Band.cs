/*
 * Keeps a table of band values for the module and rebuilds the comma-separated write string from
 * it whenever the operator changes a check box, a radio button or the mode list. The constructor
 * gathers the check boxes of each band group into arrays where index i stands for bit i. Each
 * group handler recomputes that group's whole value from its array with Bits, stores it in Band
 * under the group's key, then calls UpdateBand. UpdateBand formats Band into txtWriteBand, or, on
 * IsAltair platforms, the checked band numbers. comboBox1 picks 4G (index 0) or 5G, which decides
 * both the enabled controls and the field order of the string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Notion.ProductionTools;
using Notion.ProductionTools.Components;
using Splash.IO.PORTS;

namespace BandEngine
{
    public partial class FrmMain
    {
        /// <summary>
        /// 各组 band 值: Mode, GSMband, UMTSband, LTEbandH, LTEbandL, roamingConfig, srvDomain, bandPriorityFlag,
        /// altairBand, LTEbandExt, NRFR1_3, NRFR1_2, NRFR1_1, NRFR1_0, NRFR2 (InitBandDic)
        /// </summary>
        private Dictionary<string, long> Band = new Dictionary<string, long>();
        /// <summary>
        /// 读到的 4G 串有第 9 个字段 (LTE-Ext)
        /// </summary>
        private bool HasbandExtend;
        /// <summary>
        /// Built during field initialization, before the constructor body, so it takes whatever
        /// Global.platformType Program.InitGlobal set before Main created the form.
        /// </summary>
        private Notion.ProductionTools.Service.PlatService service = new Notion.ProductionTools.Service.PlatService(Global.platformType);
        /// <summary>
        /// The field is never reassigned, so the watcher registered in FrmMain_Load stays the one
        /// held by the form.
        /// </summary>
        private readonly USB m_ezUSB = new USB();

        /// <summary>
        /// AltairFM/FibocomMPCIe 的 band 号 (ShowAltairBand)
        /// </summary>
        private static readonly int[] AltairBands = { 1, 3, 7, 20, 28, 29, 30, 31, 32, 38, 39, 40, 41, 42, 43 };

        // 各组的复选框, 第 i 个为第 i 位
        private CheckBox[] gsmBoxes;
        private CheckBox[] umtsBoxes;
        private CheckBox[] lteHBoxes;
        private CheckBox[] lteLBoxes;
        private CheckBox[] lteExtBoxes;
        private CheckBox[] fr10Boxes;
        private CheckBox[] fr11Boxes;
        private CheckBox[] fr12Boxes;
        private CheckBox[] fr13Boxes;
        private CheckBox[] fr2Boxes;
        private CheckBox[] altairBoxes;

        public FrmMain()
        {
            InitializeComponent();
            // Bit order follows this list, not the names: chkPGSM900 is bit 0 (value 1) and
            // chkGSM850 is bit 6 (value 64).
            gsmBoxes = new CheckBox[] { chkPGSM900, chkDCSGSM1800, chkPCSGSM1900, chkEGSM900, chkGSM450, chkGSM480, chkGSM850 };
            // chkUBand1..chkUBand9, so chkUBand1 is bit 0 of UMTSband.
            umtsBoxes = Boxes("chkUBand", 1, 9);
            // UBand5-9 接的是 CheckStateChanged; Mono 设置 Checked (Show* 解码) 时只触发 CheckedChanged, 故也接上 (重算结果相同)
            for (int i = 4; i < umtsBoxes.Length; i++)
                umtsBoxes[i].CheckedChanged += new EventHandler(this.UTMS_CheckedChanged);
            // chkBand33..chkBand43: band 33 is bit 0 of LTEbandH and band 43 is bit 10.
            lteHBoxes = Boxes("chkBand", 33, 11);
            // chkBand1..chkBand32: band n is bit n-1, so band 32 sets 1L << 31.
            lteLBoxes = Boxes("chkBand", 1, 32);
            // chkBand65..chkBand73 feed LTEbandExt, band 65 being bit 0.
            lteExtBoxes = Boxes("chkBand", 65, 9);
            fr10Boxes = Boxes("chkFR10Band", 1, 32);
            fr11Boxes = Boxes("chkFR11Band", 1, 32);
            fr12Boxes = Boxes("chkFR12Band", 1, 32);
            fr13Boxes = Boxes("chkFR13Band", 1, 6);
            fr2Boxes = Boxes("chkFR2Band", 1, 7);
            // These are the same chkBand controls the LTE arrays hold: band 38 is chkBand38, which
            // is also lteHBoxes[5] (38 - 33), so its state counts both in Bits(lteHBoxes) and in
            // the Altair list.
            altairBoxes = new CheckBox[AltairBands.Length];
            for (int i = 0; i < AltairBands.Length; i++)
                altairBoxes[i] = Boxes("chkBand", AltairBands[i], 1)[0];
        }

        /// <summary>
        /// 按名字取复选框 prefix+first ... prefix+(first+count-1)
        /// </summary>
        private CheckBox[] Boxes(string prefix, int first, int count)
        {
            CheckBox[] boxes = new CheckBox[count];
            for (int i = 0; i < count; i++)
                boxes[i] = (CheckBox)Controls.Find(prefix + (first + i), true)[0];
            return boxes;
        }

        /// <summary>
        /// 由整组复选框算出该组的值: 第 i 个选中 → 1L &lt;&lt; i
        /// </summary>
        private static long Bits(CheckBox[] boxes)
        {
            // Example: boxes 0 and 2 checked give 1 | 4 = 5; with none checked the value is 0.
            long value = 0L;
            for (int i = 0; i < boxes.Length; i++)
            {
                if (boxes[i].Checked)
                    value |= 1L << i;
            }
            return value;
        }

        private static bool IsAltair()
        {
            return Global.platformType == PlatformType.AltairFM || Global.platformType == PlatformType.FibocomMPCIe;
        }

        #region Band 编辑 (各 Show* 的逆过程: 由整组控件重算该组的值, 再更新写入串)
        private void GSM_CheckedChanged(object sender, EventArgs e)
        {
            // Recomputing the whole group instead of flipping the sender's bit makes the result
            // independent of which box fired and of how often the event arrives.
            Band["GSMband"] = Bits(gsmBoxes);
            UpdateBand();
        }

        private void UTMS_CheckedChanged(object sender, EventArgs e)
        {
            Band["UMTSband"] = Bits(umtsBoxes);
            UpdateBand();
        }

        private void LTEBANDH_CheckedChanged(object sender, EventArgs e)
        {
            Band["LTEbandH"] = Bits(lteHBoxes);
            UpdateBand();
        }

        private void LTEBANDL_CheckedChanged(object sender, EventArgs e)
        {
            Band["LTEbandL"] = Bits(lteLBoxes);
            UpdateBand();
        }

        private void LTEBandExt_CheckedChanged(object sender, EventArgs e)
        {
            Band["LTEbandExt"] = Bits(lteExtBoxes);
            UpdateBand();
        }

        private void chkFR10Band_CheckedChanged(object sender, EventArgs e)
        {
            // The FR1 and FR2 values are written only into the 5G string; in 4G they stay in Band
            // but are not output.
            Band["NRFR1_0"] = Bits(fr10Boxes);
            UpdateBand();
        }

        private void chkFR11Band_CheckedChanged(object sender, EventArgs e)
        {
            Band["NRFR1_1"] = Bits(fr11Boxes);
            UpdateBand();
        }

        private void chkFR12Band_CheckedChanged(object sender, EventArgs e)
        {
            Band["NRFR1_2"] = Bits(fr12Boxes);
            UpdateBand();
        }

        private void chkFR13Band_CheckedChanged(object sender, EventArgs e)
        {
            // fr13Boxes holds six boxes, so NRFR1_3 ranges 0..63.
            Band["NRFR1_3"] = Bits(fr13Boxes);
            UpdateBand();
        }

        private void chkFR2Band_CheckedChanged(object sender, EventArgs e)
        {
            // fr2Boxes holds seven boxes, so NRFR2 ranges 0..127.
            Band["NRFR2"] = Bits(fr2Boxes);
            UpdateBand();
        }

        /// <summary>
        /// 跨网络: 0 不支持, 1 支持, 2 不变
        /// </summary>
        private void RoamingConfig_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the selection raises CheckedChanged on the button being cleared and on the
            // one being set; returning for the cleared one makes UpdateBand run once with the new
            // choice, and if no listed button is checked the stored value stays as it was.
            if (!((RadioButton)sender).Checked)
                return;
            if (this.rbtnNotSupport.Checked)
                Band["roamingConfig"] = 0;
            if (this.rbtnSupport.Checked)
                Band["roamingConfig"] = 1;
            if (this.rbtnroaNoChange.Checked)
                Band["roamingConfig"] = 2;
            UpdateBand();
        }

        /// <summary>
        /// 服务域: 0 CS only, 1 PS only, 2 CS+PS, 3 ANY, 4 不变
        /// </summary>
        private void SrvDomain_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as roaming: only the newly checked button goes on to set the value.
            if (!((RadioButton)sender).Checked)
                return;
            if (this.rbtnCSonly.Checked)
                Band["srvDomain"] = 0;
            if (this.rbtnPSonly.Checked)
                Band["srvDomain"] = 1;
            if (this.rbtnCSPS.Checked)
                Band["srvDomain"] = 2;
            if (this.rbtnANY.Checked)
                Band["srvDomain"] = 3;
            if (this.rbtnsrvNoChange.Checked)
                Band["srvDomain"] = 4;
            UpdateBand();
        }

        /// <summary>
        /// 优先级: 0 默认, 1 TD-LTE, 2 FDD-LTE
        /// </summary>
        private void Flag_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;
            if (this.rbtnDefault.Checked)
                Band["bandPriorityFlag"] = 0;
            if (this.rbtnTDLTE.Checked)
                Band["bandPriorityFlag"] = 1;
            if (this.rbtnFDDLTE.Checked)
                Band["bandPriorityFlag"] = 2;
            UpdateBand();
        }

        /// <summary>
        /// 5G 网络模式 (00 ~ 28)
        /// </summary>
        private void Combox_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // comboBox1_SelectedIndexChanged sets the index to -1 to clear the mode; that raises
            // this event and the guard keeps -1 out of Band. Otherwise the index itself is the
            // mode, e.g. the fourth entry stores 3.
            if (Combox_Mode.SelectedIndex < 0)
                return;
            Band["Mode"] = Combox_Mode.SelectedIndex;
            UpdateBand();
        }

        /// <summary>
        /// 4G/5G 切换: 只启用该制式的控件, 清空 band 串 (需重新读取)
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is 4G; any other index is treated as 5G.
            bool is4G = comboBox1.SelectedIndex == 0;
            // An empty txtReadBand makes UpdateBand return early, so no edit reaches txtWriteBand
            // until a band string is read again for the new standard.
            txtReadBand.Text = string.Empty;
            txtWriteBand.Text = string.Empty;
            btnWrite.Enabled = false;

            // The mode radio group is used for 4G only, and not on IsAltair platforms.
            gbxMode.Enabled = is4G && !IsAltair();
            gbxltebandext.Enabled = is4G;
            groupBox2.Enabled = !is4G;
            groupBox3.Enabled = !is4G;
            groupBox4.Enabled = !is4G;
            groupBox5.Enabled = !is4G;
            groupBox6.Enabled = !is4G;
            Combox_Mode.Enabled = !is4G;

            // Mode 由两种控件设置: 清除两者, 下次读取时按新制式重新设置
            foreach (Control control in gbxMode.Controls)
            {
                if (control is RadioButton)
                    ((RadioButton)control).Checked = false;
            }
            Combox_Mode.SelectedIndex = -1;
        }

        /// <summary>
        /// 由 Band 重组写入串 txtWriteBand (未读取时不处理)
        /// 4G: Mode,GSM,UMTS,LTE-H,LTE-L,roaming,srvDomain,priority[,LTE-Ext (HasbandExtend)]
        /// 5G: Mode,GSM,UMTS,LTE-H,LTE-L,NRFR1_3,NRFR1_2,NRFR1_1,NRFR1_0,NRFR2,roaming,srvDomain,priority
        /// AltairFM/FibocomMPCIe: 选中的 band 号, 由小到大
        /// </summary>
        private void UpdateBand()
        {
            // An empty read string means nothing has been read since start or since the last
            // standard switch, so the write string is left untouched.
            if (string.IsNullOrEmpty(txtReadBand.Text))
                return;
            string band;
            if (IsAltair())
            {
                // AltairBands is ascending, so the output is too: boxes for 1, 3 and 41 checked
                // give "1,3,41"; none checked gives an empty string.
                List<string> bands = new List<string>();
                for (int i = 0; i < AltairBands.Length; i++)
                {
                    if (altairBoxes[i].Checked)
                        bands.Add(AltairBands[i].ToString());
                }
                band = string.Join(",", bands);
            }
            else if (comboBox1.SelectedIndex == 0)
            {
                // Example: Mode 2, GSM 7, UMTS 1, LTE-H 0, LTE-L 5, roaming 1, srvDomain 2,
                // priority 0 give "2,7,1,0,5,1,2,0"; with HasbandExtend and LTEbandExt 3 the
                // string becomes "2,7,1,0,5,1,2,0,3".
                band = string.Join(",", Band["Mode"], Band["GSMband"], Band["UMTSband"], Band["LTEbandH"], Band["LTEbandL"],
                    Band["roamingConfig"], Band["srvDomain"], Band["bandPriorityFlag"]);
                if (HasbandExtend)
                    band += "," + Band["LTEbandExt"];
            }
            else
            {
                // 5G puts the five NR values between LTE-L and roaming, from NRFR1_3 down to
                // NRFR2, giving 13 fields.
                band = string.Join(",", Band["Mode"], Band["GSMband"], Band["UMTSband"], Band["LTEbandH"], Band["LTEbandL"],
                    Band["NRFR1_3"], Band["NRFR1_2"], Band["NRFR1_1"], Band["NRFR1_0"], Band["NRFR2"],
                    Band["roamingConfig"], Band["srvDomain"], Band["bandPriorityFlag"]);
            }
            txtWriteBand.Text = band;
        }
        #endregion
    }
}
