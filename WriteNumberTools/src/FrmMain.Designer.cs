using System;
using System.Drawing;
using System.Windows.Forms;

namespace WriteNumberTools
{
	public partial class FrmMain : Form
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.button_readmode = new System.Windows.Forms.Button();
			this.lblnetworking = new System.Windows.Forms.Label();
			this.button_onekeywrite = new System.Windows.Forms.Button();
			this.button_onekeyread = new System.Windows.Forms.Button();
			this.button_reset = new System.Windows.Forms.Button();
			this.button_restart = new System.Windows.Forms.Button();
			this.button_noproductmode = new System.Windows.Forms.Button();
			this.button_productmode = new System.Windows.Forms.Button();
			this.button_write5gwifimac = new System.Windows.Forms.Button();
			this.button_writewifimac = new System.Windows.Forms.Button();
			this.button_writesn = new System.Windows.Forms.Button();
			this.button_writemac = new System.Windows.Forms.Button();
			this.button_writeimei = new System.Windows.Forms.Button();
			this.button_writepcbasn = new System.Windows.Forms.Button();
			this.textBox_write5gwifimac = new System.Windows.Forms.TextBox();
			this.lbl5Gwifimac = new System.Windows.Forms.Label();
			this.textBox_writewifimac = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.textBox_writesn = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.textBox_writemac = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.textBox_writeimei = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.textBox_writepcbasn = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.button_readapver = new System.Windows.Forms.Button();
			this.textBox_readapver = new System.Windows.Forms.TextBox();
			this.lblAPVer = new System.Windows.Forms.Label();
			this.button_readver = new System.Windows.Forms.Button();
			this.textBox_readvertime = new System.Windows.Forms.TextBox();
			this.textBox_readver = new System.Windows.Forms.TextBox();
			this.button_read5gwifimac = new System.Windows.Forms.Button();
			this.button_readwifimac = new System.Windows.Forms.Button();
			this.button_readsn = new System.Windows.Forms.Button();
			this.button_readmac = new System.Windows.Forms.Button();
			this.button_readimei = new System.Windows.Forms.Button();
			this.button_readpcbasn = new System.Windows.Forms.Button();
			this.textBox_read5gwifimac = new System.Windows.Forms.TextBox();
			this.textBox_readwifimac = new System.Windows.Forms.TextBox();
			this.textBox_readsn = new System.Windows.Forms.TextBox();
			this.textBox_readmac = new System.Windows.Forms.TextBox();
			this.textBox_readimei = new System.Windows.Forms.TextBox();
			this.textBox_readpcbasn = new System.Windows.Forms.TextBox();
			this.lblCpVerTime = new System.Windows.Forms.Label();
			this.lblR5GWIFIMAC = new System.Windows.Forms.Label();
			this.lblVer = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblSsh = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.BtnReadBrlanIP = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.txtBrlanIPR = new System.Windows.Forms.TextBox();
			this.btnRVCardID = new System.Windows.Forms.Button();
			this.txtRVCardID = new System.Windows.Forms.TextBox();
			this.statusStrips = new System.Windows.Forms.StatusStrip();
			this.StatusLabelMsg = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblStatusCom = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblGateway = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblAPGateway = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblAltairGateway = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolPrj = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolPwd = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblPASS = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblFAIL = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblYield = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblindate = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrips = new System.Windows.Forms.MenuStrip();
			this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.在线升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.BtnWriteBrlanIP = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.txtBrlanIPW = new System.Windows.Forms.TextBox();
			this.btnWVCardID = new System.Windows.Forms.Button();
			this.txtWVCardID = new System.Windows.Forms.TextBox();
			this.lvwMsg = new System.Windows.Forms.ListView();
			this.lblserialPort = new System.Windows.Forms.Label();
			this.lblWriteType = new System.Windows.Forms.Label();
			this.txtWriteType = new System.Windows.Forms.TextBox();
			this.lblPlat = new System.Windows.Forms.Label();
			this.txtPlat = new System.Windows.Forms.TextBox();
			this.lblVersion = new System.Windows.Forms.Label();
			this.txtSSHVer = new System.Windows.Forms.TextBox();
			this.txtAsrflag = new System.Windows.Forms.TextBox();
			this.lblasrflag = new System.Windows.Forms.Label();
			this.lblTimes = new System.Windows.Forms.Label();
			this.gbxconfig = new System.Windows.Forms.GroupBox();
			this.txtResetAP = new System.Windows.Forms.TextBox();
			this.txtRestartAP = new System.Windows.Forms.TextBox();
			this.txtReadApveronekey = new System.Windows.Forms.TextBox();
			this.txtReadCpveronekey = new System.Windows.Forms.TextBox();
			this.txtCheckApver = new System.Windows.Forms.TextBox();
			this.txtCheckCPVertime = new System.Windows.Forms.TextBox();
			this.txt_checkno_cpver = new System.Windows.Forms.TextBox();
			this.lblResetAP = new System.Windows.Forms.Label();
			this.lblRestartAP = new System.Windows.Forms.Label();
			this.lblReadAPVer = new System.Windows.Forms.Label();
			this.lblReadVer = new System.Windows.Forms.Label();
			this.lblCheckVerTime = new System.Windows.Forms.Label();
			this.lblCheckAPVer = new System.Windows.Forms.Label();
			this.lblCheckVer = new System.Windows.Forms.Label();
			this.lblCPEMsg = new System.Windows.Forms.Label();
			this.btnCloseSSH = new System.Windows.Forms.Button();
			this.btnCheckSSH = new System.Windows.Forms.Button();
			this.btnOpenSSH = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_readapverTime = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox_readverOwn = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox_readverTimeOwn = new System.Windows.Forms.TextBox();
			this.textBox_readapverTimeOwn = new System.Windows.Forms.TextBox();
			this.btnReadVerInternal = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.textBox_readapverOwn = new System.Windows.Forms.TextBox();
			this.button_readapverOwn = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.pBox = new System.Windows.Forms.PictureBox();
			this.picture_netstate = new System.Windows.Forms.PictureBox();
			this.pictureBox_joint = new System.Windows.Forms.PictureBox();
			this.pictureBox_com = new System.Windows.Forms.PictureBox();
			this.btnATUnlock = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.statusStrips.SuspendLayout();
			this.menuStrips.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.gbxconfig.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_netstate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_joint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_com)).BeginInit();
			this.SuspendLayout();
			// 
			// button_readmode
			// 
			this.button_readmode.Location = new System.Drawing.Point(431, 144);
			this.button_readmode.Name = "button_readmode";
			this.button_readmode.Size = new System.Drawing.Size(75, 23);
			this.button_readmode.TabIndex = 169;
			this.button_readmode.Text = "读模式";
			this.button_readmode.UseVisualStyleBackColor = true;
			this.button_readmode.Click += new System.EventHandler(this.Button_readmode_Click);
			// 
			// lblnetworking
			// 
			this.lblnetworking.AutoSize = true;
			this.lblnetworking.Location = new System.Drawing.Point(704, 54);
			this.lblnetworking.Name = "lblnetworking";
			this.lblnetworking.Size = new System.Drawing.Size(41, 12);
			this.lblnetworking.TabIndex = 167;
			this.lblnetworking.Text = "联网：";
			// 
			// button_onekeywrite
			// 
			this.button_onekeywrite.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_onekeywrite.Location = new System.Drawing.Point(346, 14);
			this.button_onekeywrite.Name = "button_onekeywrite";
			this.button_onekeywrite.Size = new System.Drawing.Size(64, 137);
			this.button_onekeywrite.TabIndex = 165;
			this.button_onekeywrite.Text = "一键写号";
			this.button_onekeywrite.UseVisualStyleBackColor = true;
			this.button_onekeywrite.Click += new System.EventHandler(this.Button_onekeywrite_Click);
			// 
			// button_onekeyread
			// 
			this.button_onekeyread.Location = new System.Drawing.Point(345, 12);
			this.button_onekeyread.Name = "button_onekeyread";
			this.button_onekeyread.Size = new System.Drawing.Size(64, 137);
			this.button_onekeyread.TabIndex = 164;
			this.button_onekeyread.Text = "一键读取";
			this.button_onekeyread.UseVisualStyleBackColor = true;
			this.button_onekeyread.Click += new System.EventHandler(this.Button_onekeyread_Click);
			// 
			// button_reset
			// 
			this.button_reset.Location = new System.Drawing.Point(431, 59);
			this.button_reset.Name = "button_reset";
			this.button_reset.Size = new System.Drawing.Size(75, 23);
			this.button_reset.TabIndex = 163;
			this.button_reset.Text = "恢复出厂";
			this.button_reset.UseVisualStyleBackColor = true;
			this.button_reset.Click += new System.EventHandler(this.Button_reset_Click);
			// 
			// button_restart
			// 
			this.button_restart.Location = new System.Drawing.Point(431, 31);
			this.button_restart.Name = "button_restart";
			this.button_restart.Size = new System.Drawing.Size(75, 23);
			this.button_restart.TabIndex = 162;
			this.button_restart.Text = "重启";
			this.button_restart.UseVisualStyleBackColor = true;
			this.button_restart.Click += new System.EventHandler(this.Button_restart_Click);
			// 
			// button_noproductmode
			// 
			this.button_noproductmode.Location = new System.Drawing.Point(431, 116);
			this.button_noproductmode.Name = "button_noproductmode";
			this.button_noproductmode.Size = new System.Drawing.Size(75, 23);
			this.button_noproductmode.TabIndex = 161;
			this.button_noproductmode.Text = "非生产模式";
			this.button_noproductmode.UseVisualStyleBackColor = true;
			this.button_noproductmode.Click += new System.EventHandler(this.Button_noproductmode_Click);
			// 
			// button_productmode
			// 
			this.button_productmode.Location = new System.Drawing.Point(431, 87);
			this.button_productmode.Name = "button_productmode";
			this.button_productmode.Size = new System.Drawing.Size(75, 23);
			this.button_productmode.TabIndex = 160;
			this.button_productmode.Text = "生产模式";
			this.button_productmode.UseVisualStyleBackColor = true;
			this.button_productmode.Click += new System.EventHandler(this.Button_productmode_Click);
			// 
			// button_write5gwifimac
			// 
			this.button_write5gwifimac.Location = new System.Drawing.Point(244, 135);
			this.button_write5gwifimac.Name = "button_write5gwifimac";
			this.button_write5gwifimac.Size = new System.Drawing.Size(99, 23);
			this.button_write5gwifimac.TabIndex = 156;
			this.button_write5gwifimac.Text = "写5GWIFIMAC";
			this.button_write5gwifimac.UseVisualStyleBackColor = true;
			this.button_write5gwifimac.Click += new System.EventHandler(this.Button_write5gwifimac_Click);
			// 
			// button_writewifimac
			// 
			this.button_writewifimac.Location = new System.Drawing.Point(244, 111);
			this.button_writewifimac.Name = "button_writewifimac";
			this.button_writewifimac.Size = new System.Drawing.Size(99, 23);
			this.button_writewifimac.TabIndex = 155;
			this.button_writewifimac.Text = "写WIFIMAC";
			this.button_writewifimac.UseVisualStyleBackColor = true;
			this.button_writewifimac.Click += new System.EventHandler(this.Button_writewifimac_Click);
			// 
			// button_writesn
			// 
			this.button_writesn.Location = new System.Drawing.Point(244, 87);
			this.button_writesn.Name = "button_writesn";
			this.button_writesn.Size = new System.Drawing.Size(99, 23);
			this.button_writesn.TabIndex = 154;
			this.button_writesn.Text = "写SN";
			this.button_writesn.UseVisualStyleBackColor = true;
			this.button_writesn.Click += new System.EventHandler(this.Button_writesn_Click);
			// 
			// button_writemac
			// 
			this.button_writemac.Location = new System.Drawing.Point(737, 417);
			this.button_writemac.Name = "button_writemac";
			this.button_writemac.Size = new System.Drawing.Size(99, 23);
			this.button_writemac.TabIndex = 157;
			this.button_writemac.Text = "写MAC";
			this.button_writemac.UseVisualStyleBackColor = true;
			this.button_writemac.Click += new System.EventHandler(this.Button_writemac_Click);
			this.button_writemac.Visible = false;
			// 
			// button_writeimei
			// 
			this.button_writeimei.Location = new System.Drawing.Point(244, 38);
			this.button_writeimei.Name = "button_writeimei";
			this.button_writeimei.Size = new System.Drawing.Size(99, 23);
			this.button_writeimei.TabIndex = 159;
			this.button_writeimei.Text = "写IMEI";
			this.button_writeimei.UseVisualStyleBackColor = true;
			this.button_writeimei.Click += new System.EventHandler(this.Button_writeimei_Click);
			// 
			// button_writepcbasn
			// 
			this.button_writepcbasn.Location = new System.Drawing.Point(244, 14);
			this.button_writepcbasn.Name = "button_writepcbasn";
			this.button_writepcbasn.Size = new System.Drawing.Size(99, 23);
			this.button_writepcbasn.TabIndex = 158;
			this.button_writepcbasn.Text = "写PCBASN";
			this.button_writepcbasn.UseVisualStyleBackColor = true;
			this.button_writepcbasn.Click += new System.EventHandler(this.Button_writepcbasn_Click);
			// 
			// textBox_write5gwifimac
			// 
			this.textBox_write5gwifimac.Location = new System.Drawing.Point(84, 135);
			this.textBox_write5gwifimac.Name = "textBox_write5gwifimac";
			this.textBox_write5gwifimac.Size = new System.Drawing.Size(151, 21);
			this.textBox_write5gwifimac.TabIndex = 149;
			// 
			// lbl5Gwifimac
			// 
			this.lbl5Gwifimac.AutoSize = true;
			this.lbl5Gwifimac.Location = new System.Drawing.Point(10, 138);
			this.lbl5Gwifimac.Name = "lbl5Gwifimac";
			this.lbl5Gwifimac.Size = new System.Drawing.Size(71, 12);
			this.lbl5Gwifimac.TabIndex = 145;
			this.lbl5Gwifimac.Text = "5GWIFIMAC：";
			// 
			// textBox_writewifimac
			// 
			this.textBox_writewifimac.Location = new System.Drawing.Point(84, 111);
			this.textBox_writewifimac.Name = "textBox_writewifimac";
			this.textBox_writewifimac.Size = new System.Drawing.Size(151, 21);
			this.textBox_writewifimac.TabIndex = 148;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(16, 114);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(65, 12);
			this.label15.TabIndex = 143;
			this.label15.Text = "WIFI MAC：";
			// 
			// textBox_writesn
			// 
			this.textBox_writesn.Location = new System.Drawing.Point(84, 87);
			this.textBox_writesn.Name = "textBox_writesn";
			this.textBox_writesn.Size = new System.Drawing.Size(151, 21);
			this.textBox_writesn.TabIndex = 150;
			this.textBox_writesn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_writesn_KeyDown);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(52, 92);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(29, 12);
			this.label14.TabIndex = 144;
			this.label14.Text = "SN：";
			// 
			// textBox_writemac
			// 
			this.textBox_writemac.Location = new System.Drawing.Point(577, 417);
			this.textBox_writemac.Name = "textBox_writemac";
			this.textBox_writemac.Size = new System.Drawing.Size(151, 21);
			this.textBox_writemac.TabIndex = 153;
			this.textBox_writemac.Visible = false;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(539, 422);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(35, 12);
			this.label13.TabIndex = 142;
			this.label13.Text = "MAC：";
			this.label13.Visible = false;
			// 
			// textBox_writeimei
			// 
			this.textBox_writeimei.Location = new System.Drawing.Point(84, 38);
			this.textBox_writeimei.MaxLength = 15;
			this.textBox_writeimei.Name = "textBox_writeimei";
			this.textBox_writeimei.Size = new System.Drawing.Size(151, 21);
			this.textBox_writeimei.TabIndex = 151;
			this.textBox_writeimei.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_writeimei_KeyDown);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(40, 42);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(41, 12);
			this.label12.TabIndex = 147;
			this.label12.Text = "IMEI：";
			// 
			// textBox_writepcbasn
			// 
			this.textBox_writepcbasn.Location = new System.Drawing.Point(84, 14);
			this.textBox_writepcbasn.Name = "textBox_writepcbasn";
			this.textBox_writepcbasn.Size = new System.Drawing.Size(151, 21);
			this.textBox_writepcbasn.TabIndex = 152;
			this.textBox_writepcbasn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_writepcbasn_KeyDown);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(28, 18);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 12);
			this.label11.TabIndex = 146;
			this.label11.Text = "PCBASN：";
			// 
			// button_readapver
			// 
			this.button_readapver.Location = new System.Drawing.Point(339, 500);
			this.button_readapver.Name = "button_readapver";
			this.button_readapver.Size = new System.Drawing.Size(83, 23);
			this.button_readapver.TabIndex = 141;
			this.button_readapver.Text = "AP版本";
			this.button_readapver.UseVisualStyleBackColor = true;
			this.button_readapver.Click += new System.EventHandler(this.Button_readapver_Click);
			// 
			// textBox_readapver
			// 
			this.textBox_readapver.Location = new System.Drawing.Point(89, 498);
			this.textBox_readapver.Name = "textBox_readapver";
			this.textBox_readapver.ReadOnly = true;
			this.textBox_readapver.Size = new System.Drawing.Size(246, 21);
			this.textBox_readapver.TabIndex = 140;
			// 
			// lblAPVer
			// 
			this.lblAPVer.AutoSize = true;
			this.lblAPVer.Location = new System.Drawing.Point(34, 502);
			this.lblAPVer.Name = "lblAPVer";
			this.lblAPVer.Size = new System.Drawing.Size(53, 12);
			this.lblAPVer.TabIndex = 139;
			this.lblAPVer.Text = "AP版本：";
			// 
			// button_readver
			// 
			this.button_readver.Location = new System.Drawing.Point(339, 403);
			this.button_readver.Name = "button_readver";
			this.button_readver.Size = new System.Drawing.Size(83, 23);
			this.button_readver.TabIndex = 138;
			this.button_readver.Text = "CP版本";
			this.button_readver.UseVisualStyleBackColor = true;
			this.button_readver.Click += new System.EventHandler(this.Button_readver_Click);
			// 
			// textBox_readvertime
			// 
			this.textBox_readvertime.Location = new System.Drawing.Point(89, 427);
			this.textBox_readvertime.Name = "textBox_readvertime";
			this.textBox_readvertime.ReadOnly = true;
			this.textBox_readvertime.Size = new System.Drawing.Size(246, 21);
			this.textBox_readvertime.TabIndex = 136;
			// 
			// textBox_readver
			// 
			this.textBox_readver.Location = new System.Drawing.Point(89, 404);
			this.textBox_readver.Name = "textBox_readver";
			this.textBox_readver.ReadOnly = true;
			this.textBox_readver.Size = new System.Drawing.Size(246, 21);
			this.textBox_readver.TabIndex = 137;
			// 
			// button_read5gwifimac
			// 
			this.button_read5gwifimac.Location = new System.Drawing.Point(242, 133);
			this.button_read5gwifimac.Name = "button_read5gwifimac";
			this.button_read5gwifimac.Size = new System.Drawing.Size(99, 23);
			this.button_read5gwifimac.TabIndex = 168;
			this.button_read5gwifimac.Text = "读5GWIFIMAC";
			this.button_read5gwifimac.UseVisualStyleBackColor = true;
			this.button_read5gwifimac.Click += new System.EventHandler(this.Button_read5gwifimac_Click);
			// 
			// button_readwifimac
			// 
			this.button_readwifimac.Location = new System.Drawing.Point(242, 108);
			this.button_readwifimac.Name = "button_readwifimac";
			this.button_readwifimac.Size = new System.Drawing.Size(99, 23);
			this.button_readwifimac.TabIndex = 132;
			this.button_readwifimac.Text = "读WIFIMAC";
			this.button_readwifimac.UseVisualStyleBackColor = true;
			this.button_readwifimac.Click += new System.EventHandler(this.Button_readwifimac_Click);
			// 
			// button_readsn
			// 
			this.button_readsn.Location = new System.Drawing.Point(242, 83);
			this.button_readsn.Name = "button_readsn";
			this.button_readsn.Size = new System.Drawing.Size(99, 23);
			this.button_readsn.TabIndex = 131;
			this.button_readsn.Text = "读SN";
			this.button_readsn.UseVisualStyleBackColor = true;
			this.button_readsn.Click += new System.EventHandler(this.Button_readsn_Click);
			// 
			// button_readmac
			// 
			this.button_readmac.Location = new System.Drawing.Point(737, 443);
			this.button_readmac.Name = "button_readmac";
			this.button_readmac.Size = new System.Drawing.Size(99, 23);
			this.button_readmac.TabIndex = 133;
			this.button_readmac.Text = "读MAC";
			this.button_readmac.UseVisualStyleBackColor = true;
			this.button_readmac.Click += new System.EventHandler(this.Button_readmac_Click);
			this.button_readmac.Visible = false;
			// 
			// button_readimei
			// 
			this.button_readimei.Location = new System.Drawing.Point(242, 35);
			this.button_readimei.Name = "button_readimei";
			this.button_readimei.Size = new System.Drawing.Size(99, 23);
			this.button_readimei.TabIndex = 135;
			this.button_readimei.Text = "读IMEI";
			this.button_readimei.UseVisualStyleBackColor = true;
			this.button_readimei.Click += new System.EventHandler(this.Button_readimei_Click);
			// 
			// button_readpcbasn
			// 
			this.button_readpcbasn.Location = new System.Drawing.Point(242, 12);
			this.button_readpcbasn.Name = "button_readpcbasn";
			this.button_readpcbasn.Size = new System.Drawing.Size(99, 23);
			this.button_readpcbasn.TabIndex = 134;
			this.button_readpcbasn.Text = "读PCBASN";
			this.button_readpcbasn.UseVisualStyleBackColor = true;
			this.button_readpcbasn.Click += new System.EventHandler(this.Button_readpcbasn_Click);
			// 
			// textBox_read5gwifimac
			// 
			this.textBox_read5gwifimac.Location = new System.Drawing.Point(82, 134);
			this.textBox_read5gwifimac.Name = "textBox_read5gwifimac";
			this.textBox_read5gwifimac.ReadOnly = true;
			this.textBox_read5gwifimac.Size = new System.Drawing.Size(151, 21);
			this.textBox_read5gwifimac.TabIndex = 127;
			// 
			// textBox_readwifimac
			// 
			this.textBox_readwifimac.Location = new System.Drawing.Point(82, 109);
			this.textBox_readwifimac.Name = "textBox_readwifimac";
			this.textBox_readwifimac.ReadOnly = true;
			this.textBox_readwifimac.Size = new System.Drawing.Size(151, 21);
			this.textBox_readwifimac.TabIndex = 126;
			// 
			// textBox_readsn
			// 
			this.textBox_readsn.Location = new System.Drawing.Point(82, 85);
			this.textBox_readsn.Name = "textBox_readsn";
			this.textBox_readsn.ReadOnly = true;
			this.textBox_readsn.Size = new System.Drawing.Size(151, 21);
			this.textBox_readsn.TabIndex = 125;
			// 
			// textBox_readmac
			// 
			this.textBox_readmac.Location = new System.Drawing.Point(577, 444);
			this.textBox_readmac.Name = "textBox_readmac";
			this.textBox_readmac.ReadOnly = true;
			this.textBox_readmac.Size = new System.Drawing.Size(151, 21);
			this.textBox_readmac.TabIndex = 130;
			this.textBox_readmac.Visible = false;
			// 
			// textBox_readimei
			// 
			this.textBox_readimei.Location = new System.Drawing.Point(82, 36);
			this.textBox_readimei.Name = "textBox_readimei";
			this.textBox_readimei.ReadOnly = true;
			this.textBox_readimei.Size = new System.Drawing.Size(151, 21);
			this.textBox_readimei.TabIndex = 129;
			// 
			// textBox_readpcbasn
			// 
			this.textBox_readpcbasn.Location = new System.Drawing.Point(82, 13);
			this.textBox_readpcbasn.Name = "textBox_readpcbasn";
			this.textBox_readpcbasn.ReadOnly = true;
			this.textBox_readpcbasn.Size = new System.Drawing.Size(151, 21);
			this.textBox_readpcbasn.TabIndex = 128;
			// 
			// lblCpVerTime
			// 
			this.lblCpVerTime.AutoSize = true;
			this.lblCpVerTime.Location = new System.Drawing.Point(22, 430);
			this.lblCpVerTime.Name = "lblCpVerTime";
			this.lblCpVerTime.Size = new System.Drawing.Size(65, 12);
			this.lblCpVerTime.TabIndex = 119;
			this.lblCpVerTime.Text = "发布时间：";
			// 
			// lblR5GWIFIMAC
			// 
			this.lblR5GWIFIMAC.AutoSize = true;
			this.lblR5GWIFIMAC.Location = new System.Drawing.Point(6, 138);
			this.lblR5GWIFIMAC.Name = "lblR5GWIFIMAC";
			this.lblR5GWIFIMAC.Size = new System.Drawing.Size(71, 12);
			this.lblR5GWIFIMAC.TabIndex = 120;
			this.lblR5GWIFIMAC.Text = "5GWIFIMAC：";
			// 
			// lblVer
			// 
			this.lblVer.AutoSize = true;
			this.lblVer.Location = new System.Drawing.Point(34, 408);
			this.lblVer.Name = "lblVer";
			this.lblVer.Size = new System.Drawing.Size(53, 12);
			this.lblVer.TabIndex = 117;
			this.lblVer.Text = "CP版本：";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 112);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 12);
			this.label9.TabIndex = 118;
			this.label9.Text = "WIFI MAC：";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(48, 89);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(29, 12);
			this.label8.TabIndex = 123;
			this.label8.Text = "SN：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(537, 447);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(35, 12);
			this.label7.TabIndex = 124;
			this.label7.Text = "MAC：";
			this.label7.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(36, 37);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 12);
			this.label6.TabIndex = 121;
			this.label6.Text = "IMEI：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(24, 15);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 122;
			this.label5.Text = "PCBASN：";
			// 
			// lblSsh
			// 
			this.lblSsh.AutoSize = true;
			this.lblSsh.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSsh.Location = new System.Drawing.Point(794, 78);
			this.lblSsh.Name = "lblSsh";
			this.lblSsh.Size = new System.Drawing.Size(42, 14);
			this.lblSsh.TabIndex = 113;
			this.lblSsh.Text = "网口:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.BtnReadBrlanIP);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.txtBrlanIPR);
			this.groupBox1.Controls.Add(this.btnRVCardID);
			this.groupBox1.Controls.Add(this.txtRVCardID);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.button_onekeyread);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.lblR5GWIFIMAC);
			this.groupBox1.Controls.Add(this.textBox_readpcbasn);
			this.groupBox1.Controls.Add(this.textBox_readimei);
			this.groupBox1.Controls.Add(this.textBox_readsn);
			this.groupBox1.Controls.Add(this.textBox_readwifimac);
			this.groupBox1.Controls.Add(this.textBox_read5gwifimac);
			this.groupBox1.Controls.Add(this.button_readpcbasn);
			this.groupBox1.Controls.Add(this.button_readimei);
			this.groupBox1.Controls.Add(this.button_readsn);
			this.groupBox1.Controls.Add(this.button_readwifimac);
			this.groupBox1.Controls.Add(this.button_read5gwifimac);
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(6, 212);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(417, 189);
			this.groupBox1.TabIndex = 170;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Read";
			// 
			// BtnReadBrlanIP
			// 
			this.BtnReadBrlanIP.Location = new System.Drawing.Point(242, 59);
			this.BtnReadBrlanIP.Name = "BtnReadBrlanIP";
			this.BtnReadBrlanIP.Size = new System.Drawing.Size(99, 23);
			this.BtnReadBrlanIP.TabIndex = 173;
			this.BtnReadBrlanIP.Text = "读br-lan IP";
			this.BtnReadBrlanIP.UseVisualStyleBackColor = true;
			this.BtnReadBrlanIP.Click += new System.EventHandler(this.BtnReadBrlanIP_Click);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(6, 64);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(71, 12);
			this.label18.TabIndex = 171;
			this.label18.Text = "br-lan IP：";
			// 
			// txtBrlanIPR
			// 
			this.txtBrlanIPR.Location = new System.Drawing.Point(82, 60);
			this.txtBrlanIPR.Name = "txtBrlanIPR";
			this.txtBrlanIPR.ReadOnly = true;
			this.txtBrlanIPR.Size = new System.Drawing.Size(151, 21);
			this.txtBrlanIPR.TabIndex = 172;
			// 
			// btnRVCardID
			// 
			this.btnRVCardID.Location = new System.Drawing.Point(242, 159);
			this.btnRVCardID.Name = "btnRVCardID";
			this.btnRVCardID.Size = new System.Drawing.Size(99, 23);
			this.btnRVCardID.TabIndex = 170;
			this.btnRVCardID.Text = "读虚拟卡号";
			this.btnRVCardID.UseVisualStyleBackColor = true;
			this.btnRVCardID.Click += new System.EventHandler(this.BtnRVCardID_Click);
			// 
			// txtRVCardID
			// 
			this.txtRVCardID.Location = new System.Drawing.Point(82, 160);
			this.txtRVCardID.Name = "txtRVCardID";
			this.txtRVCardID.ReadOnly = true;
			this.txtRVCardID.Size = new System.Drawing.Size(151, 21);
			this.txtRVCardID.TabIndex = 169;
			// 
			// statusStrips
			// 
			this.statusStrips.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabelMsg,
            this.lblStatusCom,
            this.lblGateway,
            this.lblAPGateway,
            this.lblAltairGateway,
            this.toolPrj,
            this.toolPwd,
            this.lblPASS,
            this.lblFAIL,
            this.lblYield,
            this.lblindate});
			this.statusStrips.Location = new System.Drawing.Point(0, 602);
			this.statusStrips.Name = "statusStrips";
			this.statusStrips.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
			this.statusStrips.Size = new System.Drawing.Size(897, 25);
			this.statusStrips.TabIndex = 171;
			this.statusStrips.Text = "statusStrip1";
			// 
			// StatusLabelMsg
			// 
			this.StatusLabelMsg.Name = "StatusLabelMsg";
			this.StatusLabelMsg.Size = new System.Drawing.Size(296, 20);
			this.StatusLabelMsg.Text = "                                                                        ";
			// 
			// lblStatusCom
			// 
			this.lblStatusCom.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblStatusCom.Name = "lblStatusCom";
			this.lblStatusCom.Size = new System.Drawing.Size(122, 20);
			this.lblStatusCom.Text = "lblStatusCom      ";
			// 
			// lblGateway
			// 
			this.lblGateway.Name = "lblGateway";
			this.lblGateway.Size = new System.Drawing.Size(0, 20);
			// 
			// lblAPGateway
			// 
			this.lblAPGateway.Name = "lblAPGateway";
			this.lblAPGateway.Size = new System.Drawing.Size(0, 20);
			// 
			// lblAltairGateway
			// 
			this.lblAltairGateway.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblAltairGateway.Name = "lblAltairGateway";
			this.lblAltairGateway.Size = new System.Drawing.Size(119, 20);
			this.lblAltairGateway.Text = "lblAltairGateway";
			// 
			// toolPrj
			// 
			this.toolPrj.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.toolPrj.Name = "toolPrj";
			this.toolPrj.Size = new System.Drawing.Size(121, 20);
			this.toolPrj.Text = "                            ";
			// 
			// toolPwd
			// 
			this.toolPwd.Name = "toolPwd";
			this.toolPwd.Size = new System.Drawing.Size(0, 20);
			// 
			// lblPASS
			// 
			this.lblPASS.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblPASS.ForeColor = System.Drawing.Color.Green;
			this.lblPASS.Name = "lblPASS";
			this.lblPASS.Size = new System.Drawing.Size(55, 20);
			this.lblPASS.Text = "PASS:0";
			// 
			// lblFAIL
			// 
			this.lblFAIL.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblFAIL.ForeColor = System.Drawing.Color.Red;
			this.lblFAIL.Name = "lblFAIL";
			this.lblFAIL.Size = new System.Drawing.Size(48, 20);
			this.lblFAIL.Text = "FAIL:0";
			// 
			// lblYield
			// 
			this.lblYield.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblYield.ForeColor = System.Drawing.Color.Blue;
			this.lblYield.Name = "lblYield";
			this.lblYield.Size = new System.Drawing.Size(65, 20);
			this.lblYield.Text = "Yield:0%";
			// 
			// lblindate
			// 
			this.lblindate.Name = "lblindate";
			this.lblindate.Size = new System.Drawing.Size(36, 20);
			this.lblindate.Text = "       ";
			// 
			// menuStrips
			// 
			this.menuStrips.BackColor = System.Drawing.Color.White;
			this.menuStrips.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.MenuItemAbout});
			this.menuStrips.Location = new System.Drawing.Point(0, 0);
			this.menuStrips.Name = "menuStrips";
			this.menuStrips.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
			this.menuStrips.Size = new System.Drawing.Size(897, 25);
			this.menuStrips.TabIndex = 172;
			this.menuStrips.Text = "menuStrip1";
			// 
			// MenuItemFile
			// 
			this.MenuItemFile.Name = "MenuItemFile";
			this.MenuItemFile.Size = new System.Drawing.Size(39, 21);
			this.MenuItemFile.Text = "File";
			// 
			// MenuItemAbout
			// 
			this.MenuItemAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.在线升级ToolStripMenuItem});
			this.MenuItemAbout.Name = "MenuItemAbout";
			this.MenuItemAbout.Size = new System.Drawing.Size(54, 21);
			this.MenuItemAbout.Text = "about";
			// 
			// 在线升级ToolStripMenuItem
			// 
			this.在线升级ToolStripMenuItem.Name = "在线升级ToolStripMenuItem";
			this.在线升级ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.在线升级ToolStripMenuItem.Text = "在线升级";
			this.在线升级ToolStripMenuItem.Click += new System.EventHandler(this.在线升级ToolStripMenuItem_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.BtnWriteBrlanIP);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.txtBrlanIPW);
			this.groupBox2.Controls.Add(this.btnWVCardID);
			this.groupBox2.Controls.Add(this.txtWVCardID);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.textBox_writepcbasn);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.textBox_writeimei);
			this.groupBox2.Controls.Add(this.button_onekeywrite);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.textBox_writesn);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.textBox_writewifimac);
			this.groupBox2.Controls.Add(this.button_write5gwifimac);
			this.groupBox2.Controls.Add(this.lbl5Gwifimac);
			this.groupBox2.Controls.Add(this.button_writewifimac);
			this.groupBox2.Controls.Add(this.textBox_write5gwifimac);
			this.groupBox2.Controls.Add(this.button_writesn);
			this.groupBox2.Controls.Add(this.button_writepcbasn);
			this.groupBox2.Controls.Add(this.button_writeimei);
			this.groupBox2.Location = new System.Drawing.Point(5, 24);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(417, 188);
			this.groupBox2.TabIndex = 173;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Write";
			// 
			// BtnWriteBrlanIP
			// 
			this.BtnWriteBrlanIP.Location = new System.Drawing.Point(244, 62);
			this.BtnWriteBrlanIP.Name = "BtnWriteBrlanIP";
			this.BtnWriteBrlanIP.Size = new System.Drawing.Size(99, 23);
			this.BtnWriteBrlanIP.TabIndex = 170;
			this.BtnWriteBrlanIP.Text = "写br-lan IP";
			this.BtnWriteBrlanIP.UseVisualStyleBackColor = true;
			this.BtnWriteBrlanIP.Click += new System.EventHandler(this.BtnWriteBrlanIP_Click);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(10, 66);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(71, 12);
			this.label17.TabIndex = 168;
			this.label17.Text = "br-lan IP：";
			// 
			// txtBrlanIPW
			// 
			this.txtBrlanIPW.Location = new System.Drawing.Point(84, 62);
			this.txtBrlanIPW.Name = "txtBrlanIPW";
			this.txtBrlanIPW.Size = new System.Drawing.Size(151, 21);
			this.txtBrlanIPW.TabIndex = 169;
			// 
			// btnWVCardID
			// 
			this.btnWVCardID.Location = new System.Drawing.Point(244, 160);
			this.btnWVCardID.Name = "btnWVCardID";
			this.btnWVCardID.Size = new System.Drawing.Size(98, 23);
			this.btnWVCardID.TabIndex = 167;
			this.btnWVCardID.Text = "写虚拟卡号";
			this.btnWVCardID.UseVisualStyleBackColor = true;
			this.btnWVCardID.Click += new System.EventHandler(this.BtnWVCardID_Click);
			// 
			// txtWVCardID
			// 
			this.txtWVCardID.Location = new System.Drawing.Point(84, 160);
			this.txtWVCardID.MaxLength = 20;
			this.txtWVCardID.Name = "txtWVCardID";
			this.txtWVCardID.Size = new System.Drawing.Size(151, 21);
			this.txtWVCardID.TabIndex = 166;

			// 
			// lvwMsg
			// 
			this.lvwMsg.HideSelection = false;
			this.lvwMsg.Location = new System.Drawing.Point(431, 300);
			this.lvwMsg.Name = "lvwMsg";
			this.lvwMsg.Size = new System.Drawing.Size(451, 289);
			this.lvwMsg.TabIndex = 174;
			this.lvwMsg.UseCompatibleStateImageBehavior = false;
			this.lvwMsg.View = System.Windows.Forms.View.Details;
			// 
			// lblserialPort
			// 
			this.lblserialPort.AutoSize = true;
			this.lblserialPort.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblserialPort.Location = new System.Drawing.Point(793, 35);
			this.lblserialPort.Name = "lblserialPort";
			this.lblserialPort.Size = new System.Drawing.Size(42, 14);
			this.lblserialPort.TabIndex = 178;
			this.lblserialPort.Text = "串口:";
			// 
			// lblWriteType
			// 
			this.lblWriteType.AutoSize = true;
			this.lblWriteType.Location = new System.Drawing.Point(513, 85);
			this.lblWriteType.Name = "lblWriteType";
			this.lblWriteType.Size = new System.Drawing.Size(65, 12);
			this.lblWriteType.TabIndex = 180;
			this.lblWriteType.Text = "写号方式：";
			// 
			// txtWriteType
			// 
			this.txtWriteType.Location = new System.Drawing.Point(577, 81);
			this.txtWriteType.Name = "txtWriteType";
			this.txtWriteType.ReadOnly = true;
			this.txtWriteType.Size = new System.Drawing.Size(86, 21);
			this.txtWriteType.TabIndex = 181;
			// 
			// lblPlat
			// 
			this.lblPlat.AutoSize = true;
			this.lblPlat.Location = new System.Drawing.Point(513, 58);
			this.lblPlat.Name = "lblPlat";
			this.lblPlat.Size = new System.Drawing.Size(65, 12);
			this.lblPlat.TabIndex = 180;
			this.lblPlat.Text = "平    台：";
			// 
			// txtPlat
			// 
			this.txtPlat.Location = new System.Drawing.Point(577, 54);
			this.txtPlat.Name = "txtPlat";
			this.txtPlat.ReadOnly = true;
			this.txtPlat.Size = new System.Drawing.Size(86, 21);
			this.txtPlat.TabIndex = 181;
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Location = new System.Drawing.Point(513, 111);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(65, 12);
			this.lblVersion.TabIndex = 180;
			this.lblVersion.Text = "版    本：";
			// 
			// txtSSHVer
			// 
			this.txtSSHVer.Location = new System.Drawing.Point(577, 107);
			this.txtSSHVer.Name = "txtSSHVer";
			this.txtSSHVer.ReadOnly = true;
			this.txtSSHVer.Size = new System.Drawing.Size(86, 21);
			this.txtSSHVer.TabIndex = 181;
			// 
			// txtAsrflag
			// 
			this.txtAsrflag.Location = new System.Drawing.Point(733, 107);
			this.txtAsrflag.Name = "txtAsrflag";
			this.txtAsrflag.ReadOnly = true;
			this.txtAsrflag.Size = new System.Drawing.Size(82, 21);
			this.txtAsrflag.TabIndex = 183;
			this.txtAsrflag.Visible = false;
			// 
			// lblasrflag
			// 
			this.lblasrflag.AutoSize = true;
			this.lblasrflag.Location = new System.Drawing.Point(671, 111);
			this.lblasrflag.Name = "lblasrflag";
			this.lblasrflag.Size = new System.Drawing.Size(59, 12);
			this.lblasrflag.TabIndex = 182;
			this.lblasrflag.Text = "EXE_MODE:";
			this.lblasrflag.Visible = false;
			// 
			// lblTimes
			// 
			this.lblTimes.AutoSize = true;
			this.lblTimes.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblTimes.ForeColor = System.Drawing.Color.Red;
			this.lblTimes.Location = new System.Drawing.Point(671, 59);
			this.lblTimes.Name = "lblTimes";
			this.lblTimes.Size = new System.Drawing.Size(0, 33);
			this.lblTimes.TabIndex = 184;
			// 
			// gbxconfig
			// 
			this.gbxconfig.Controls.Add(this.txtResetAP);
			this.gbxconfig.Controls.Add(this.txtRestartAP);
			this.gbxconfig.Controls.Add(this.txtReadApveronekey);
			this.gbxconfig.Controls.Add(this.txtReadCpveronekey);
			this.gbxconfig.Controls.Add(this.txtCheckApver);
			this.gbxconfig.Controls.Add(this.txtCheckCPVertime);
			this.gbxconfig.Controls.Add(this.txt_checkno_cpver);
			this.gbxconfig.Controls.Add(this.lblResetAP);
			this.gbxconfig.Controls.Add(this.lblRestartAP);
			this.gbxconfig.Controls.Add(this.lblReadAPVer);
			this.gbxconfig.Controls.Add(this.lblReadVer);
			this.gbxconfig.Controls.Add(this.lblCheckVerTime);
			this.gbxconfig.Controls.Add(this.lblCheckAPVer);
			this.gbxconfig.Controls.Add(this.lblCheckVer);
			this.gbxconfig.Location = new System.Drawing.Point(519, 128);
			this.gbxconfig.Name = "gbxconfig";
			this.gbxconfig.Size = new System.Drawing.Size(363, 165);
			this.gbxconfig.TabIndex = 185;
			this.gbxconfig.TabStop = false;
			// 
			// txtResetAP
			// 
			this.txtResetAP.Location = new System.Drawing.Point(319, 135);
			this.txtResetAP.Name = "txtResetAP";
			this.txtResetAP.ReadOnly = true;
			this.txtResetAP.Size = new System.Drawing.Size(37, 21);
			this.txtResetAP.TabIndex = 38;
			// 
			// txtRestartAP
			// 
			this.txtRestartAP.Location = new System.Drawing.Point(150, 135);
			this.txtRestartAP.Name = "txtRestartAP";
			this.txtRestartAP.ReadOnly = true;
			this.txtRestartAP.Size = new System.Drawing.Size(37, 21);
			this.txtRestartAP.TabIndex = 36;
			// 
			// txtReadApveronekey
			// 
			this.txtReadApveronekey.Location = new System.Drawing.Point(319, 105);
			this.txtReadApveronekey.Name = "txtReadApveronekey";
			this.txtReadApveronekey.ReadOnly = true;
			this.txtReadApveronekey.Size = new System.Drawing.Size(37, 21);
			this.txtReadApveronekey.TabIndex = 42;
			// 
			// txtReadCpveronekey
			// 
			this.txtReadCpveronekey.Location = new System.Drawing.Point(150, 105);
			this.txtReadCpveronekey.Name = "txtReadCpveronekey";
			this.txtReadCpveronekey.ReadOnly = true;
			this.txtReadCpveronekey.Size = new System.Drawing.Size(37, 21);
			this.txtReadCpveronekey.TabIndex = 39;
			// 
			// txtCheckApver
			// 
			this.txtCheckApver.Location = new System.Drawing.Point(150, 75);
			this.txtCheckApver.Name = "txtCheckApver";
			this.txtCheckApver.ReadOnly = true;
			this.txtCheckApver.Size = new System.Drawing.Size(206, 21);
			this.txtCheckApver.TabIndex = 40;
			// 
			// txtCheckCPVertime
			// 
			this.txtCheckCPVertime.Location = new System.Drawing.Point(150, 44);
			this.txtCheckCPVertime.Name = "txtCheckCPVertime";
			this.txtCheckCPVertime.ReadOnly = true;
			this.txtCheckCPVertime.Size = new System.Drawing.Size(206, 21);
			this.txtCheckCPVertime.TabIndex = 40;
			// 
			// txt_checkno_cpver
			// 
			this.txt_checkno_cpver.Location = new System.Drawing.Point(150, 13);
			this.txt_checkno_cpver.Name = "txt_checkno_cpver";
			this.txt_checkno_cpver.ReadOnly = true;
			this.txt_checkno_cpver.Size = new System.Drawing.Size(206, 21);
			this.txt_checkno_cpver.TabIndex = 40;
			// 
			// lblResetAP
			// 
			this.lblResetAP.AutoSize = true;
			this.lblResetAP.Location = new System.Drawing.Point(214, 141);
			this.lblResetAP.Name = "lblResetAP";
			this.lblResetAP.Size = new System.Drawing.Size(95, 12);
			this.lblResetAP.TabIndex = 35;
			this.lblResetAP.Text = "写号后恢复出厂:";
			// 
			// lblRestartAP
			// 
			this.lblRestartAP.AutoSize = true;
			this.lblRestartAP.Location = new System.Drawing.Point(74, 141);
			this.lblRestartAP.Name = "lblRestartAP";
			this.lblRestartAP.Size = new System.Drawing.Size(71, 12);
			this.lblRestartAP.TabIndex = 28;
			this.lblRestartAP.Text = "写号后重启:";
			// 
			// lblReadAPVer
			// 
			this.lblReadAPVer.AutoSize = true;
			this.lblReadAPVer.Location = new System.Drawing.Point(202, 110);
			this.lblReadAPVer.Name = "lblReadAPVer";
			this.lblReadAPVer.Size = new System.Drawing.Size(107, 12);
			this.lblReadAPVer.TabIndex = 27;
			this.lblReadAPVer.Text = "写号前读版本(AP):";
			// 
			// lblReadVer
			// 
			this.lblReadVer.AutoSize = true;
			this.lblReadVer.Location = new System.Drawing.Point(38, 107);
			this.lblReadVer.Name = "lblReadVer";
			this.lblReadVer.Size = new System.Drawing.Size(107, 12);
			this.lblReadVer.TabIndex = 33;
			this.lblReadVer.Text = "写号前读版本(CP):";
			// 
			// lblCheckVerTime
			// 
			this.lblCheckVerTime.AutoSize = true;
			this.lblCheckVerTime.Location = new System.Drawing.Point(38, 48);
			this.lblCheckVerTime.Name = "lblCheckVerTime";
			this.lblCheckVerTime.Size = new System.Drawing.Size(107, 12);
			this.lblCheckVerTime.TabIndex = 32;
			this.lblCheckVerTime.Text = "软件发布时间检查:";
			// 
			// lblCheckAPVer
			// 
			this.lblCheckAPVer.AutoSize = true;
			this.lblCheckAPVer.Location = new System.Drawing.Point(38, 80);
			this.lblCheckAPVer.Name = "lblCheckAPVer";
			this.lblCheckAPVer.Size = new System.Drawing.Size(107, 12);
			this.lblCheckAPVer.TabIndex = 31;
			this.lblCheckAPVer.Text = "软件版本(AP)检查:";
			// 
			// lblCheckVer
			// 
			this.lblCheckVer.AutoSize = true;
			this.lblCheckVer.Location = new System.Drawing.Point(38, 18);
			this.lblCheckVer.Name = "lblCheckVer";
			this.lblCheckVer.Size = new System.Drawing.Size(107, 12);
			this.lblCheckVer.TabIndex = 34;
			this.lblCheckVer.Text = "软件版本号段检查:";
			// 
			// lblCPEMsg
			// 
			this.lblCPEMsg.AutoSize = true;
			this.lblCPEMsg.ForeColor = System.Drawing.Color.Red;
			this.lblCPEMsg.Location = new System.Drawing.Point(440, 463);
			this.lblCPEMsg.Name = "lblCPEMsg";
			this.lblCPEMsg.Size = new System.Drawing.Size(0, 12);
			this.lblCPEMsg.TabIndex = 186;
			// 
			// btnCloseSSH
			// 
			this.btnCloseSSH.Location = new System.Drawing.Point(431, 201);
			this.btnCloseSSH.Name = "btnCloseSSH";
			this.btnCloseSSH.Size = new System.Drawing.Size(75, 23);
			this.btnCloseSSH.TabIndex = 207;
			this.btnCloseSSH.Text = "关闭SSH";
			this.btnCloseSSH.UseVisualStyleBackColor = true;
			this.btnCloseSSH.Click += new System.EventHandler(this.BtnCloseSSH_Click);
			// 
			// btnCheckSSH
			// 
			this.btnCheckSSH.Location = new System.Drawing.Point(431, 229);
			this.btnCheckSSH.Name = "btnCheckSSH";
			this.btnCheckSSH.Size = new System.Drawing.Size(75, 23);
			this.btnCheckSSH.TabIndex = 206;
			this.btnCheckSSH.Text = "SSH状态";
			this.btnCheckSSH.UseVisualStyleBackColor = true;
			this.btnCheckSSH.Click += new System.EventHandler(this.BtnCheckSSH_Click);
			// 
			// btnOpenSSH
			// 
			this.btnOpenSSH.Location = new System.Drawing.Point(431, 172);
			this.btnOpenSSH.Name = "btnOpenSSH";
			this.btnOpenSSH.Size = new System.Drawing.Size(75, 23);
			this.btnOpenSSH.TabIndex = 205;
			this.btnOpenSSH.Text = "打开SSH";
			this.btnOpenSSH.UseVisualStyleBackColor = true;
			this.btnOpenSSH.Click += new System.EventHandler(this.BtnOpenSSH_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(-2, 525);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 12);
			this.label1.TabIndex = 119;
			this.label1.Text = "发布时间(AP)：";
			// 
			// textBox_readapverTime
			// 
			this.textBox_readapverTime.Location = new System.Drawing.Point(89, 522);
			this.textBox_readapverTime.Name = "textBox_readapverTime";
			this.textBox_readapverTime.ReadOnly = true;
			this.textBox_readapverTime.Size = new System.Drawing.Size(246, 21);
			this.textBox_readapverTime.TabIndex = 136;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 453);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 12);
			this.label2.TabIndex = 117;
			this.label2.Text = "内部CP版本：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(22, 478);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 12);
			this.label3.TabIndex = 119;
			this.label3.Text = "发布时间：";
			// 
			// textBox_readverOwn
			// 
			this.textBox_readverOwn.Location = new System.Drawing.Point(89, 451);
			this.textBox_readverOwn.Name = "textBox_readverOwn";
			this.textBox_readverOwn.ReadOnly = true;
			this.textBox_readverOwn.Size = new System.Drawing.Size(246, 21);
			this.textBox_readverOwn.TabIndex = 137;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(-2, 572);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(89, 12);
			this.label4.TabIndex = 119;
			this.label4.Text = "发布时间(AP)：";
			// 
			// textBox_readverTimeOwn
			// 
			this.textBox_readverTimeOwn.Location = new System.Drawing.Point(89, 475);
			this.textBox_readverTimeOwn.Name = "textBox_readverTimeOwn";
			this.textBox_readverTimeOwn.ReadOnly = true;
			this.textBox_readverTimeOwn.Size = new System.Drawing.Size(246, 21);
			this.textBox_readverTimeOwn.TabIndex = 136;
			// 
			// textBox_readapverTimeOwn
			// 
			this.textBox_readapverTimeOwn.Location = new System.Drawing.Point(89, 568);
			this.textBox_readapverTimeOwn.Name = "textBox_readapverTimeOwn";
			this.textBox_readapverTimeOwn.ReadOnly = true;
			this.textBox_readapverTimeOwn.Size = new System.Drawing.Size(246, 21);
			this.textBox_readapverTimeOwn.TabIndex = 136;
			// 
			// btnReadVerInternal
			// 
			this.btnReadVerInternal.Location = new System.Drawing.Point(339, 449);
			this.btnReadVerInternal.Name = "btnReadVerInternal";
			this.btnReadVerInternal.Size = new System.Drawing.Size(83, 23);
			this.btnReadVerInternal.TabIndex = 138;
			this.btnReadVerInternal.Text = "内部CP版本";
			this.btnReadVerInternal.UseVisualStyleBackColor = true;
			this.btnReadVerInternal.Click += new System.EventHandler(this.BtnReadVerInternal_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(10, 549);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(77, 12);
			this.label10.TabIndex = 139;
			this.label10.Text = "内部AP版本：";
			// 
			// textBox_readapverOwn
			// 
			this.textBox_readapverOwn.Location = new System.Drawing.Point(89, 545);
			this.textBox_readapverOwn.Name = "textBox_readapverOwn";
			this.textBox_readapverOwn.ReadOnly = true;
			this.textBox_readapverOwn.Size = new System.Drawing.Size(246, 21);
			this.textBox_readapverOwn.TabIndex = 140;
			// 
			// button_readapverOwn
			// 
			this.button_readapverOwn.Location = new System.Drawing.Point(339, 544);
			this.button_readapverOwn.Name = "button_readapverOwn";
			this.button_readapverOwn.Size = new System.Drawing.Size(83, 23);
			this.button_readapverOwn.TabIndex = 141;
			this.button_readapverOwn.Text = "内部AP版本";
			this.button_readapverOwn.UseVisualStyleBackColor = true;
			this.button_readapverOwn.Click += new System.EventHandler(this.Button_readapverOwn_Click);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.ForeColor = System.Drawing.Color.Red;
			this.label16.Location = new System.Drawing.Point(36, 568);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(0, 12);
			this.label16.TabIndex = 186;
			// 
			// pBox
			// 
			this.pBox.Location = new System.Drawing.Point(433, 258);
			this.pBox.Name = "pBox";
			this.pBox.Size = new System.Drawing.Size(74, 36);
			this.pBox.TabIndex = 179;
			this.pBox.TabStop = false;
			// 
			// picture_netstate
			// 
			this.picture_netstate.Location = new System.Drawing.Point(842, 68);
			this.picture_netstate.Name = "picture_netstate";
			this.picture_netstate.Size = new System.Drawing.Size(38, 35);
			this.picture_netstate.TabIndex = 114;
			this.picture_netstate.TabStop = false;
			// 
			// pictureBox_joint
			// 
			this.pictureBox_joint.Location = new System.Drawing.Point(753, 43);
			this.pictureBox_joint.Name = "pictureBox_joint";
			this.pictureBox_joint.Size = new System.Drawing.Size(38, 35);
			this.pictureBox_joint.TabIndex = 115;
			this.pictureBox_joint.TabStop = false;
			// 
			// pictureBox_com
			// 
			this.pictureBox_com.Location = new System.Drawing.Point(842, 26);
			this.pictureBox_com.Name = "pictureBox_com";
			this.pictureBox_com.Size = new System.Drawing.Size(38, 35);
			this.pictureBox_com.TabIndex = 116;
			this.pictureBox_com.TabStop = false;
			// 
			// btnATUnlock
			// 
			this.btnATUnlock.Location = new System.Drawing.Point(512, 31);
			this.btnATUnlock.Name = "btnATUnlock";
			this.btnATUnlock.Size = new System.Drawing.Size(75, 23);
			this.btnATUnlock.TabIndex = 208;
			this.btnATUnlock.Text = "解锁AT";
			this.btnATUnlock.UseVisualStyleBackColor = true;
			this.btnATUnlock.Click += new System.EventHandler(this.BtnATUnlock_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(870, 595);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(10, 10);
			this.button1.TabIndex = 209;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			// 
			// FrmMain
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(897, 627);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btnATUnlock);
			this.Controls.Add(this.button_writemac);
			this.Controls.Add(this.button_readmac);
			this.Controls.Add(this.btnCloseSSH);
			this.Controls.Add(this.btnCheckSSH);
			this.Controls.Add(this.btnOpenSSH);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.lblCPEMsg);
			this.Controls.Add(this.textBox_writemac);
			this.Controls.Add(this.gbxconfig);
			this.Controls.Add(this.lblTimes);
			this.Controls.Add(this.txtAsrflag);
			this.Controls.Add(this.lblasrflag);
			this.Controls.Add(this.txtSSHVer);
			this.Controls.Add(this.textBox_readmac);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.txtPlat);
			this.Controls.Add(this.lblPlat);
			this.Controls.Add(this.txtWriteType);
			this.Controls.Add(this.lblWriteType);
			this.Controls.Add(this.pBox);
			this.Controls.Add(this.lblserialPort);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.statusStrips);
			this.Controls.Add(this.menuStrips);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button_readmode);
			this.Controls.Add(this.lblnetworking);
			this.Controls.Add(this.button_reset);
			this.Controls.Add(this.button_restart);
			this.Controls.Add(this.button_noproductmode);
			this.Controls.Add(this.button_productmode);
			this.Controls.Add(this.button_readapverOwn);
			this.Controls.Add(this.button_readapver);
			this.Controls.Add(this.textBox_readapverOwn);
			this.Controls.Add(this.textBox_readapver);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.lblAPVer);
			this.Controls.Add(this.btnReadVerInternal);
			this.Controls.Add(this.button_readver);
			this.Controls.Add(this.textBox_readapverTimeOwn);
			this.Controls.Add(this.textBox_readverTimeOwn);
			this.Controls.Add(this.textBox_readapverTime);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBox_readvertime);
			this.Controls.Add(this.textBox_readverOwn);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox_readver);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblCpVerTime);
			this.Controls.Add(this.lblVer);
			this.Controls.Add(this.picture_netstate);
			this.Controls.Add(this.pictureBox_joint);
			this.Controls.Add(this.pictureBox_com);
			this.Controls.Add(this.lblSsh);
			this.Controls.Add(this.lvwMsg);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "全平台写号工具";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.statusStrips.ResumeLayout(false);
			this.statusStrips.PerformLayout();
			this.menuStrips.ResumeLayout(false);
			this.menuStrips.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.gbxconfig.ResumeLayout(false);
			this.gbxconfig.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_netstate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_joint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_com)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
