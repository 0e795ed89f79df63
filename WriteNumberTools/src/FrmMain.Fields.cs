/*
 * Main form construction, disposal of designer components and the control fields that the other
 * FrmMain parts use. The constructor builds the controls through InitializeComponent. Dispose
 * releases the designer container before the base form cleans up.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WriteNumberTools
{
    public partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        public FrmMain()
        {
            // Every control field below is null until this runs, so the form's other members rely
            // on the constructor having completed.
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false (finalizer path), only the base class runs; managed
            // components are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 控件
        /// <summary>
        /// Device mode button. Its click goes through FuncCall to ReadMode.
        /// </summary>
        private Button button_readmode;
        private Label lblnetworking;
        private Button button_onekeywrite;
        private Button button_onekeyread;
        private Button button_reset;
        private Button button_restart;
        private Button button_noproductmode;
        private Button button_productmode;
        /// <summary>
        /// Per-item write buttons. Each runs one Write* method through FuncCall, which disables the
        /// button while it works.
        /// </summary>
        private Button button_write5gwifimac;
        private Button button_writewifimac;
        private Button button_writesn;
        private Button button_writemac;
        private Button button_writeimei;
        private Button button_writepcbasn;
        /// <summary>
        /// Write input boxes. Entries with their Autoclear flag set are blanked by ClearWrite after
        /// a one-key write. Enter in the IMEI, SN or PCBASN box starts a full one-key write.
        /// </summary>
        private TextBox textBox_write5gwifimac;
        private Label lbl5Gwifimac;
        private TextBox textBox_writewifimac;
        private Label label15;
        private TextBox textBox_writesn;
        private Label label14;
        private TextBox textBox_writemac;
        private Label label13;
        private TextBox textBox_writeimei;
        private Label label12;
        private TextBox textBox_writepcbasn;
        private Label label11;
        private Button button_readapver;
        private TextBox textBox_readapver;
        private Label lblAPVer;
        private Button button_readver;
        private TextBox textBox_readvertime;
        private TextBox textBox_readver;
        private Button button_read5gwifimac;
        private Button button_readwifimac;
        private Button button_readsn;
        private Button button_readmac;
        private Button button_readimei;
        private Button button_readpcbasn;
        /// <summary>
        /// Read result boxes. ReadItem fills them, ClearRead blanks them, and ReadBack compares
        /// their text with the value just written.
        /// </summary>
        private TextBox textBox_read5gwifimac;
        private TextBox textBox_readwifimac;
        private TextBox textBox_readsn;
        private TextBox textBox_readmac;
        private TextBox textBox_readimei;
        private TextBox textBox_readpcbasn;
        private Label lblCpVerTime;
        private Label lblR5GWIFIMAC;
        private Label lblVer;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label lblSsh;
        private GroupBox groupBox1;
        private Button BtnReadBrlanIP;
        private Label label18;
        private TextBox txtBrlanIPR;
        private Button btnRVCardID;
        private TextBox txtRVCardID;
        /// <summary>
        /// Status bar. StatusLabelMsg mirrors the latest AddToList text, lblStatusCom shows the
        /// port set in SetComStatus, and toolPrj shows project and batch in joint mode.
        /// </summary>
        private StatusStrip statusStrips;
        private ToolStripStatusLabel StatusLabelMsg;
        private ToolStripStatusLabel lblStatusCom;
        private ToolStripStatusLabel lblGateway;
        private ToolStripStatusLabel lblAPGateway;
        private ToolStripStatusLabel lblAltairGateway;
        private ToolStripStatusLabel toolPrj;
        private ToolStripStatusLabel toolPwd;
        private ToolStripStatusLabel lblPASS;
        private ToolStripStatusLabel lblFAIL;
        private ToolStripStatusLabel lblYield;
        private ToolStripStatusLabel lblindate;
        private MenuStrip menuStrips;
        /// <summary>
        /// MenuItemFile's drop-down items are added at run time by Load_Menu.
        /// </summary>
        private ToolStripMenuItem MenuItemFile;
        private ToolStripMenuItem MenuItemAbout;
        private ToolStripMenuItem 在线升级ToolStripMenuItem;
        private GroupBox groupBox2;
        private Button BtnWriteBrlanIP;
        private Label label17;
        private TextBox txtBrlanIPW;
        private Button btnWVCardID;
        private TextBox txtWVCardID;
        /// <summary>
        /// Message list. AddToList appends a timestamped, colour-coded row and scrolls to it.
        /// </summary>
        private ListView lvwMsg;
        private Label lblserialPort;
        private Label lblWriteType;
        private TextBox txtWriteType;
        private Label lblPlat;
        private TextBox txtPlat;
        private Label lblVersion;
        /// <summary>
        /// Channel box, set to "AT" or "SSH" by SetComStatus.
        /// </summary>
        private TextBox txtSSHVer;
        private TextBox txtAsrflag;
        private Label lblasrflag;
        private Label lblTimes;
        private GroupBox gbxconfig;
        private TextBox txtResetAP;
        private TextBox txtRestartAP;
        private TextBox txtReadApveronekey;
        private TextBox txtReadCpveronekey;
        private TextBox txtCheckApver;
        private TextBox txtCheckCPVertime;
        private TextBox txt_checkno_cpver;
        private Label lblResetAP;
        private Label lblRestartAP;
        private Label lblReadAPVer;
        private Label lblReadVer;
        private Label lblCheckVerTime;
        private Label lblCheckAPVer;
        private Label lblCheckVer;
        /// <summary>
        /// This label receives the SSH open/close/check messages.
        /// </summary>
        private Label lblCPEMsg;
        private Button btnCloseSSH;
        private Button btnCheckSSH;
        private Button btnOpenSSH;
        private Label label1;
        private TextBox textBox_readapverTime;
        private Label label2;
        private Label label3;
        private TextBox textBox_readverOwn;
        private Label label4;
        private TextBox textBox_readverTimeOwn;
        private TextBox textBox_readapverTimeOwn;
        private Button btnReadVerInternal;
        private Label label10;
        private TextBox textBox_readapverOwn;
        private Button button_readapverOwn;
        private Label label16;
        /// <summary>
        /// Result picture. FuncCall clears it before each operation and then shows a success or
        /// failure image in the current language.
        /// </summary>
        private PictureBox pBox;
        /// <summary>
        /// Red/green LEDs: network (ShowSSHMode), joint mode (ShowJointMode) and serial port
        /// (SetComStatus).
        /// </summary>
        private PictureBox picture_netstate;
        private PictureBox pictureBox_joint;
        private PictureBox pictureBox_com;
        private Button btnATUnlock;
        private Button button1;
        #endregion
    }
}
