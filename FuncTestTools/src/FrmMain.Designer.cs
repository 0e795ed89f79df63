namespace FuncTestTools
{
    partial class FrmMain
    {
        private void InitializeComponent()
        {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
           this.txtCPVer = new System.Windows.Forms.TextBox();
           this.btnReadCPVer = new System.Windows.Forms.Button();
           this.txtCPVerTime = new System.Windows.Forms.TextBox();
           this.txtIMEI = new System.Windows.Forms.TextBox();
           this.btnReadIMEI = new System.Windows.Forms.Button();
           this.StatusLabelMsg = new System.Windows.Forms.StatusStrip();
           this.LabelCOM = new System.Windows.Forms.ToolStripStatusLabel();
           this.lblAPGateway = new System.Windows.Forms.ToolStripStatusLabel();
           this.lblModuleGateway = new System.Windows.Forms.ToolStripStatusLabel();
           this.lblTDMport = new System.Windows.Forms.ToolStripStatusLabel();
           this.lblPASS = new System.Windows.Forms.ToolStripStatusLabel();
           this.lblFAIL = new System.Windows.Forms.ToolStripStatusLabel();
           this.lblYield = new System.Windows.Forms.ToolStripStatusLabel();
           this.lblLH = new System.Windows.Forms.ToolStripStatusLabel();
           this.lblSsh = new System.Windows.Forms.Label();
           this.lblnetworking = new System.Windows.Forms.Label();
           this.lblserialPort = new System.Windows.Forms.Label();
           this.lvwMsg = new System.Windows.Forms.ListView();
           this.btnReadSN = new System.Windows.Forms.Button();
           this.txtSN = new System.Windows.Forms.TextBox();
           this.btnReadPCBASN = new System.Windows.Forms.Button();
           this.txtPCBASN = new System.Windows.Forms.TextBox();
           this.btnReadWIFIMAC = new System.Windows.Forms.Button();
           this.txtWIFIMAC = new System.Windows.Forms.TextBox();
           this.btnReadSSID = new System.Windows.Forms.Button();
           this.txtSSID = new System.Windows.Forms.TextBox();
           this.btnReadWIFIKEY = new System.Windows.Forms.Button();
           this.txtWIFIKEY = new System.Windows.Forms.TextBox();
           this.btnReadBAND = new System.Windows.Forms.Button();
           this.txtBAND = new System.Windows.Forms.TextBox();
           this.btnReadBANKS = new System.Windows.Forms.Button();
           this.txtBANKS = new System.Windows.Forms.TextBox();
           this.btnReadSIM = new System.Windows.Forms.Button();
           this.txtSIM = new System.Windows.Forms.TextBox();
           this.btnReadSD = new System.Windows.Forms.Button();
           this.txtSD = new System.Windows.Forms.TextBox();
           this.btnReadWIFI = new System.Windows.Forms.Button();
           this.btnReadWIFIStrenth = new System.Windows.Forms.Button();
           this.txtWIFI = new System.Windows.Forms.TextBox();
           this.txtWIFIStrenth = new System.Windows.Forms.TextBox();
           this.txtWIFIholdvalue = new System.Windows.Forms.TextBox();
           this.txtSSIDNAME = new System.Windows.Forms.TextBox();
           this.btnCharge = new System.Windows.Forms.Button();
           this.txtCharger = new System.Windows.Forms.TextBox();
           this.btnOledFail = new System.Windows.Forms.Button();
           this.btnOledPass = new System.Windows.Forms.Button();
           this.btnOledOff = new System.Windows.Forms.Button();
           this.btnOledOn = new System.Windows.Forms.Button();
           this.txtOledLcd = new System.Windows.Forms.TextBox();
           this.btnLedFail = new System.Windows.Forms.Button();
           this.btnLedPass = new System.Windows.Forms.Button();
           this.btnLedOff = new System.Windows.Forms.Button();
           this.btnLedOn = new System.Windows.Forms.Button();
           this.txtLed = new System.Windows.Forms.TextBox();
           this.txtAPVer = new System.Windows.Forms.TextBox();
           this.btnReadAPVer = new System.Windows.Forms.Button();
           this.txtRF4G = new System.Windows.Forms.TextBox();
           this.txtRF3G = new System.Windows.Forms.TextBox();
           this.txtRF2G = new System.Windows.Forms.TextBox();
           this.txtRFW = new System.Windows.Forms.TextBox();
           this.txtRFL = new System.Windows.Forms.TextBox();
           this.txtRFT = new System.Windows.Forms.TextBox();
           this.txtRFG = new System.Windows.Forms.TextBox();
           this.label27 = new System.Windows.Forms.Label();
           this.label30 = new System.Windows.Forms.Label();
           this.label26 = new System.Windows.Forms.Label();
           this.label29 = new System.Windows.Forms.Label();
           this.label25 = new System.Windows.Forms.Label();
           this.label28 = new System.Windows.Forms.Label();
           this.label24 = new System.Windows.Forms.Label();
           this.btnRSSICheck = new System.Windows.Forms.Button();
           this.btnRFCheck = new System.Windows.Forms.Button();
           this.btnexitkeytest = new System.Windows.Forms.Button();
           this.btnkeytest = new System.Windows.Forms.Button();
           this.txtkeytest = new System.Windows.Forms.TextBox();
           this.btnReadICCID = new System.Windows.Forms.Button();
           this.txtICCID = new System.Windows.Forms.TextBox();
           this.txtScan = new System.Windows.Forms.TextBox();
           this.btnRead5GWIFIKEY = new System.Windows.Forms.Button();
           this.txt5GWIFIKEY = new System.Windows.Forms.TextBox();
           this.btnRead5GWIFIStrength = new System.Windows.Forms.Button();
           this.btnRead5GSSID = new System.Windows.Forms.Button();
           this.btnRead5GWIFIMAC = new System.Windows.Forms.Button();
           this.txt5GSSID = new System.Windows.Forms.TextBox();
           this.txt5GWifiStrength = new System.Windows.Forms.TextBox();
           this.txt5GSSIDName = new System.Windows.Forms.TextBox();
           this.txt5GWIFIholdvalue = new System.Windows.Forms.TextBox();
           this.txt5GWIFIMAC = new System.Windows.Forms.TextBox();
           this.btnOnekey = new System.Windows.Forms.Button();
           this.btnReadRSSI = new System.Windows.Forms.Button();
           this.btnR_CalBanks = new System.Windows.Forms.Button();
           this.btnretest = new System.Windows.Forms.Button();
           this.btnReadLockPn = new System.Windows.Forms.Button();
           this.btnCheckATE = new System.Windows.Forms.Button();
           this.btnNonCalBanks = new System.Windows.Forms.Button();
           this.btnUnLockPn = new System.Windows.Forms.Button();
           this.btnCloseATE = new System.Windows.Forms.Button();
           this.btnLockPn = new System.Windows.Forms.Button();
           this.btnCalBanks = new System.Windows.Forms.Button();
           this.btnOpenATE = new System.Windows.Forms.Button();
           this.btnReset = new System.Windows.Forms.Button();
           this.btnRestart = new System.Windows.Forms.Button();
           this.lvwOneKey = new System.Windows.Forms.ListView();
           this.txt_Onekey = new System.Windows.Forms.TextBox();
           this.lblOnekeyResult = new System.Windows.Forms.Label();
           this.lblTimes = new System.Windows.Forms.Label();
           this.lblScan = new System.Windows.Forms.Label();
           this.btnReadUSB = new System.Windows.Forms.Button();
           this.btnLinuxUSB = new System.Windows.Forms.Button();
           this.btnWindowsUSB = new System.Windows.Forms.Button();
           this.txtResult = new System.Windows.Forms.TextBox();
           this.btnProduction = new System.Windows.Forms.Button();
           this.btnNonProduction = new System.Windows.Forms.Button();
           this.btnR_Mode = new System.Windows.Forms.Button();
           this.btnOpenSSH = new System.Windows.Forms.Button();
           this.btnCheckSSH = new System.Windows.Forms.Button();
           this.btnCloseSSH = new System.Windows.Forms.Button();
           this.txtChargeCurrnetResult = new System.Windows.Forms.TextBox();
           this.txtGate = new System.Windows.Forms.TextBox();
           this.btnChargeCurrent = new System.Windows.Forms.Button();
           this.txtCurrent = new System.Windows.Forms.TextBox();
           this.btnSDIO3 = new System.Windows.Forms.Button();
           this.btnReadBandLte = new System.Windows.Forms.Button();
           this.txtBANDLte = new System.Windows.Forms.TextBox();
           this.btncheckUSB = new System.Windows.Forms.Button();
           this.tim = new System.Windows.Forms.Label();
           this.btnUART1 = new System.Windows.Forms.Button();
           this.btnUART2 = new System.Windows.Forms.Button();
           this.textBox_readapverTime = new System.Windows.Forms.TextBox();
           this.button_readapverOwn = new System.Windows.Forms.Button();
           this.textBox_readapverOwn = new System.Windows.Forms.TextBox();
           this.textBox_readapverTimeOwn = new System.Windows.Forms.TextBox();
           this.btnReadVerInternal = new System.Windows.Forms.Button();
           this.textBox_readverTimeOwn = new System.Windows.Forms.TextBox();
           this.textBox_readverOwn = new System.Windows.Forms.TextBox();
           this.pBox = new System.Windows.Forms.PictureBox();
           this.picture_netstate = new System.Windows.Forms.PictureBox();
           this.pictureBox_joint = new System.Windows.Forms.PictureBox();
           this.pictureBox_com = new System.Windows.Forms.PictureBox();
           this.pBox_onekey = new System.Windows.Forms.PictureBox();
           this.btn_esim = new System.Windows.Forms.Button();
           this.btn_esim2 = new System.Windows.Forms.Button();
           this.btnReadChipID = new System.Windows.Forms.Button();
           this.btnVCardID = new System.Windows.Forms.Button();
           this.txtChipID = new System.Windows.Forms.TextBox();
           this.txtVirtualID = new System.Windows.Forms.TextBox();
           this.menuStrips = new System.Windows.Forms.MenuStrip();
           this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
           this.ToolTypeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
           this.SMTMenuItem = new System.Windows.Forms.ToolStripMenuItem();
           this.AssemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
           this.CheckMenuItem = new System.Windows.Forms.ToolStripMenuItem();
           this.MenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
           this.在线升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
           this.lblresetTimes = new System.Windows.Forms.Label();
           this.btn_typeA = new System.Windows.Forms.Button();
           this.WIFICAL = new System.Windows.Forms.Button();
           this.txt_wifical = new System.Windows.Forms.TextBox();
           this.txt_esim2 = new System.Windows.Forms.TextBox();
           this.txt_esim = new System.Windows.Forms.TextBox();
           this.btn_bt = new System.Windows.Forms.Button();
           this.btn_closeBT = new System.Windows.Forms.Button();
           this.btnOpenWIFICAL = new System.Windows.Forms.Button();
           this.btn_checkpower = new System.Windows.Forms.Button();
           this.btnRead5GWIFI = new System.Windows.Forms.Button();
           this.txt5GWIFI = new System.Windows.Forms.TextBox();
           this.txt_esim3 = new System.Windows.Forms.TextBox();
           this.btn_esim3 = new System.Windows.Forms.Button();
           this.cbx_scanCom = new System.Windows.Forms.ComboBox();
           this.label1 = new System.Windows.Forms.Label();
           this.pictureBox_sc = new System.Windows.Forms.PictureBox();
           this.BtnNetworkTest1803 = new System.Windows.Forms.Button();
           this.label5 = new System.Windows.Forms.Label();
           this.BtnReadBrLanIP = new System.Windows.Forms.Button();
           this.txtBrlanIP = new System.Windows.Forms.TextBox();
           this.txtRNR = new System.Windows.Forms.TextBox();
           this.label2 = new System.Windows.Forms.Label();
           this.txtNal = new System.Windows.Forms.TextBox();
           this.BtnNal = new System.Windows.Forms.Button();
           this.txtDeviceModel = new System.Windows.Forms.TextBox();
           this.BtnDeviceModel = new System.Windows.Forms.Button();
           this.txtCustomer = new System.Windows.Forms.TextBox();
           this.BtnCustomer = new System.Windows.Forms.Button();
           this.txtShortCode = new System.Windows.Forms.TextBox();
           this.BtnShortCode = new System.Windows.Forms.Button();
           this.btnCheckADC = new System.Windows.Forms.Button();
           this.StatusLabelMsg.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pBox)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.picture_netstate)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox_joint)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox_com)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.pBox_onekey)).BeginInit();
           this.menuStrips.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sc)).BeginInit();
           this.SuspendLayout();
           // 
           // txtCPVer
           // 
           this.txtCPVer.Location = new System.Drawing.Point(10, 68);
           this.txtCPVer.Name = "txtCPVer";
           this.txtCPVer.ReadOnly = true;
           this.txtCPVer.Size = new System.Drawing.Size(180, 21);
           this.txtCPVer.TabIndex = 1;
           // 
           // btnReadCPVer
           // 
           this.btnReadCPVer.Location = new System.Drawing.Point(194, 68);
           this.btnReadCPVer.Name = "btnReadCPVer";
           this.btnReadCPVer.Size = new System.Drawing.Size(94, 20);
           this.btnReadCPVer.TabIndex = 2;
           this.btnReadCPVer.Text = "读CP版本";
           this.btnReadCPVer.UseVisualStyleBackColor = true;
           this.btnReadCPVer.Click += new System.EventHandler(this.BtnReadCPVer_Click);
           // 
           // txtCPVerTime
           // 
           this.txtCPVerTime.Location = new System.Drawing.Point(10, 90);
           this.txtCPVerTime.Name = "txtCPVerTime";
           this.txtCPVerTime.ReadOnly = true;
           this.txtCPVerTime.Size = new System.Drawing.Size(180, 21);
           this.txtCPVerTime.TabIndex = 3;
           // 
           // txtIMEI
           // 
           this.txtIMEI.Location = new System.Drawing.Point(10, 112);
           this.txtIMEI.Name = "txtIMEI";
           this.txtIMEI.ReadOnly = true;
           this.txtIMEI.Size = new System.Drawing.Size(180, 21);
           this.txtIMEI.TabIndex = 3;
           // 
           // btnReadIMEI
           // 
           this.btnReadIMEI.Location = new System.Drawing.Point(194, 112);
           this.btnReadIMEI.Name = "btnReadIMEI";
           this.btnReadIMEI.Size = new System.Drawing.Size(94, 20);
           this.btnReadIMEI.TabIndex = 2;
           this.btnReadIMEI.Text = "读IMEI";
           this.btnReadIMEI.UseVisualStyleBackColor = true;
           this.btnReadIMEI.Click += new System.EventHandler(this.BtnReadIMEI_Click);
           // 
           // StatusLabelMsg
           // 
           this.StatusLabelMsg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LabelCOM,
            this.lblAPGateway,
            this.lblModuleGateway,
            this.lblTDMport,
            this.lblPASS,
            this.lblFAIL,
            this.lblYield,
            this.lblLH});
           this.StatusLabelMsg.Location = new System.Drawing.Point(0, 655);
           this.StatusLabelMsg.Name = "StatusLabelMsg";
           this.StatusLabelMsg.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
           this.StatusLabelMsg.Size = new System.Drawing.Size(870, 26);
           this.StatusLabelMsg.TabIndex = 5;
           this.StatusLabelMsg.Text = "statusStrip1";
           // 
           // LabelCOM
           // 
           this.LabelCOM.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.LabelCOM.Name = "LabelCOM";
           this.LabelCOM.Size = new System.Drawing.Size(0, 21);
           // 
           // lblAPGateway
           // 
           this.lblAPGateway.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.lblAPGateway.Name = "lblAPGateway";
           this.lblAPGateway.Size = new System.Drawing.Size(152, 21);
           this.lblAPGateway.Text = "toolStripStatusLabel1";
           // 
           // lblModuleGateway
           // 
           this.lblModuleGateway.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.lblModuleGateway.Name = "lblModuleGateway";
           this.lblModuleGateway.Size = new System.Drawing.Size(152, 21);
           this.lblModuleGateway.Text = "toolStripStatusLabel2";
           // 
           // lblTDMport
           // 
           this.lblTDMport.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.lblTDMport.Name = "lblTDMport";
           this.lblTDMport.Size = new System.Drawing.Size(68, 21);
           this.lblTDMport.Text = "COM12";
           // 
           // lblPASS
           // 
           this.lblPASS.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.lblPASS.ForeColor = System.Drawing.Color.Green;
           this.lblPASS.Name = "lblPASS";
           this.lblPASS.Size = new System.Drawing.Size(55, 21);
           this.lblPASS.Text = "PASS:0";
           // 
           // lblFAIL
           // 
           this.lblFAIL.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.lblFAIL.ForeColor = System.Drawing.Color.Red;
           this.lblFAIL.Name = "lblFAIL";
           this.lblFAIL.Size = new System.Drawing.Size(48, 21);
           this.lblFAIL.Text = "FAIL:0";
           // 
           // lblYield
           // 
           this.lblYield.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.lblYield.ForeColor = System.Drawing.Color.Blue;
           this.lblYield.Name = "lblYield";
           this.lblYield.Size = new System.Drawing.Size(65, 21);
           this.lblYield.Text = "Yield:0%";
           // 
           // lblLH
           // 
           this.lblLH.Name = "lblLH";
           this.lblLH.Size = new System.Drawing.Size(131, 21);
           this.lblLH.Text = "toolStripStatusLabel1";
           // 
           // lblSsh
           // 
           this.lblSsh.AutoSize = true;
           this.lblSsh.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.lblSsh.Location = new System.Drawing.Point(772, 84);
           this.lblSsh.Name = "lblSsh";
           this.lblSsh.Size = new System.Drawing.Size(42, 14);
           this.lblSsh.TabIndex = 121;
           this.lblSsh.Text = "网口:";
           // 
           // lblnetworking
           // 
           this.lblnetworking.AutoSize = true;
           this.lblnetworking.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.lblnetworking.Location = new System.Drawing.Point(772, 129);
           this.lblnetworking.Name = "lblnetworking";
           this.lblnetworking.Size = new System.Drawing.Size(42, 14);
           this.lblnetworking.TabIndex = 120;
           this.lblnetworking.Text = "联网:";
           // 
           // lblserialPort
           // 
           this.lblserialPort.AutoSize = true;
           this.lblserialPort.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.lblserialPort.Location = new System.Drawing.Point(772, 41);
           this.lblserialPort.Name = "lblserialPort";
           this.lblserialPort.Size = new System.Drawing.Size(42, 14);
           this.lblserialPort.TabIndex = 117;
           this.lblserialPort.Text = "串口:";
           // 
           // lvwMsg
           // 
           this.lvwMsg.BackColor = System.Drawing.Color.White;
           this.lvwMsg.GridLines = true;
           this.lvwMsg.HideSelection = false;
           this.lvwMsg.Location = new System.Drawing.Point(530, 416);
           this.lvwMsg.Name = "lvwMsg";
           this.lvwMsg.Size = new System.Drawing.Size(340, 236);
           this.lvwMsg.TabIndex = 123;
           this.lvwMsg.UseCompatibleStateImageBehavior = false;
           this.lvwMsg.View = System.Windows.Forms.View.Details;
           // 
           // btnReadSN
           // 
           this.btnReadSN.Location = new System.Drawing.Point(194, 134);
           this.btnReadSN.Name = "btnReadSN";
           this.btnReadSN.Size = new System.Drawing.Size(94, 20);
           this.btnReadSN.TabIndex = 2;
           this.btnReadSN.Text = "读SN";
           this.btnReadSN.UseVisualStyleBackColor = true;
           this.btnReadSN.Click += new System.EventHandler(this.BtnReadSN_Click);
           // 
           // txtSN
           // 
           this.txtSN.Location = new System.Drawing.Point(10, 134);
           this.txtSN.Name = "txtSN";
           this.txtSN.ReadOnly = true;
           this.txtSN.Size = new System.Drawing.Size(180, 21);
           this.txtSN.TabIndex = 3;
           // 
           // btnReadPCBASN
           // 
           this.btnReadPCBASN.Location = new System.Drawing.Point(194, 156);
           this.btnReadPCBASN.Name = "btnReadPCBASN";
           this.btnReadPCBASN.Size = new System.Drawing.Size(94, 20);
           this.btnReadPCBASN.TabIndex = 2;
           this.btnReadPCBASN.Text = "读PCBASN";
           this.btnReadPCBASN.UseVisualStyleBackColor = true;
           this.btnReadPCBASN.Click += new System.EventHandler(this.BtnReadPCBASN_Click);
           // 
           // txtPCBASN
           // 
           this.txtPCBASN.Location = new System.Drawing.Point(10, 156);
           this.txtPCBASN.Name = "txtPCBASN";
           this.txtPCBASN.ReadOnly = true;
           this.txtPCBASN.Size = new System.Drawing.Size(180, 21);
           this.txtPCBASN.TabIndex = 3;
           // 
           // btnReadWIFIMAC
           // 
           this.btnReadWIFIMAC.Location = new System.Drawing.Point(194, 200);
           this.btnReadWIFIMAC.Name = "btnReadWIFIMAC";
           this.btnReadWIFIMAC.Size = new System.Drawing.Size(94, 20);
           this.btnReadWIFIMAC.TabIndex = 2;
           this.btnReadWIFIMAC.Text = "读WIFIMAC";
           this.btnReadWIFIMAC.UseVisualStyleBackColor = true;
           this.btnReadWIFIMAC.Click += new System.EventHandler(this.BtnReadWIFIMAC_Click);
           // 
           // txtWIFIMAC
           // 
           this.txtWIFIMAC.Location = new System.Drawing.Point(10, 200);
           this.txtWIFIMAC.Name = "txtWIFIMAC";
           this.txtWIFIMAC.ReadOnly = true;
           this.txtWIFIMAC.Size = new System.Drawing.Size(180, 21);
           this.txtWIFIMAC.TabIndex = 3;
           // 
           // btnReadSSID
           // 
           this.btnReadSSID.Location = new System.Drawing.Point(194, 222);
           this.btnReadSSID.Name = "btnReadSSID";
           this.btnReadSSID.Size = new System.Drawing.Size(94, 20);
           this.btnReadSSID.TabIndex = 2;
           this.btnReadSSID.Text = "读SSID";
           this.btnReadSSID.UseVisualStyleBackColor = true;
           this.btnReadSSID.Click += new System.EventHandler(this.BtnReadSSID_Click);
           // 
           // txtSSID
           // 
           this.txtSSID.Location = new System.Drawing.Point(10, 222);
           this.txtSSID.Name = "txtSSID";
           this.txtSSID.ReadOnly = true;
           this.txtSSID.Size = new System.Drawing.Size(180, 21);
           this.txtSSID.TabIndex = 3;
           // 
           // btnReadWIFIKEY
           // 
           this.btnReadWIFIKEY.Location = new System.Drawing.Point(194, 244);
           this.btnReadWIFIKEY.Name = "btnReadWIFIKEY";
           this.btnReadWIFIKEY.Size = new System.Drawing.Size(94, 20);
           this.btnReadWIFIKEY.TabIndex = 2;
           this.btnReadWIFIKEY.Text = "读WIFIKEY";
           this.btnReadWIFIKEY.UseVisualStyleBackColor = true;
           this.btnReadWIFIKEY.Click += new System.EventHandler(this.BtnReadWIFIKEY_Click);
           // 
           // txtWIFIKEY
           // 
           this.txtWIFIKEY.Location = new System.Drawing.Point(10, 244);
           this.txtWIFIKEY.Name = "txtWIFIKEY";
           this.txtWIFIKEY.ReadOnly = true;
           this.txtWIFIKEY.Size = new System.Drawing.Size(180, 21);
           this.txtWIFIKEY.TabIndex = 3;
           // 
           // btnReadBAND
           // 
           this.btnReadBAND.Location = new System.Drawing.Point(194, 310);
           this.btnReadBAND.Name = "btnReadBAND";
           this.btnReadBAND.Size = new System.Drawing.Size(94, 20);
           this.btnReadBAND.TabIndex = 2;
           this.btnReadBAND.Text = "读BAND";
           this.btnReadBAND.UseVisualStyleBackColor = true;
           this.btnReadBAND.Click += new System.EventHandler(this.BtnReadBAND_Click);
           // 
           // txtBAND
           // 
           this.txtBAND.Location = new System.Drawing.Point(10, 310);
           this.txtBAND.Name = "txtBAND";
           this.txtBAND.ReadOnly = true;
           this.txtBAND.Size = new System.Drawing.Size(180, 21);
           this.txtBAND.TabIndex = 3;
           // 
           // btnReadBANKS
           // 
           this.btnReadBANKS.Location = new System.Drawing.Point(194, 354);
           this.btnReadBANKS.Name = "btnReadBANKS";
           this.btnReadBANKS.Size = new System.Drawing.Size(94, 20);
           this.btnReadBANKS.TabIndex = 2;
           this.btnReadBANKS.Text = "读BANKS";
           this.btnReadBANKS.UseVisualStyleBackColor = true;
           this.btnReadBANKS.Click += new System.EventHandler(this.BtnReadBANKS_Click);
           // 
           // txtBANKS
           // 
           this.txtBANKS.Location = new System.Drawing.Point(10, 354);
           this.txtBANKS.Name = "txtBANKS";
           this.txtBANKS.ReadOnly = true;
           this.txtBANKS.Size = new System.Drawing.Size(180, 21);
           this.txtBANKS.TabIndex = 3;
           // 
           // btnReadSIM
           // 
           this.btnReadSIM.Location = new System.Drawing.Point(194, 420);
           this.btnReadSIM.Name = "btnReadSIM";
           this.btnReadSIM.Size = new System.Drawing.Size(94, 20);
           this.btnReadSIM.TabIndex = 2;
           this.btnReadSIM.Text = "读SIM";
           this.btnReadSIM.UseVisualStyleBackColor = true;
           this.btnReadSIM.Click += new System.EventHandler(this.BtnReadSIM_Click);
           // 
           // txtSIM
           // 
           this.txtSIM.Location = new System.Drawing.Point(10, 420);
           this.txtSIM.Name = "txtSIM";
           this.txtSIM.ReadOnly = true;
           this.txtSIM.Size = new System.Drawing.Size(180, 21);
           this.txtSIM.TabIndex = 3;
           // 
           // btnReadSD
           // 
           this.btnReadSD.Location = new System.Drawing.Point(194, 442);
           this.btnReadSD.Name = "btnReadSD";
           this.btnReadSD.Size = new System.Drawing.Size(94, 20);
           this.btnReadSD.TabIndex = 2;
           this.btnReadSD.Text = "读SD";
           this.btnReadSD.UseVisualStyleBackColor = true;
           this.btnReadSD.Click += new System.EventHandler(this.BtnReadSD_Click);
           // 
           // txtSD
           // 
           this.txtSD.Location = new System.Drawing.Point(10, 442);
           this.txtSD.Name = "txtSD";
           this.txtSD.ReadOnly = true;
           this.txtSD.Size = new System.Drawing.Size(180, 21);
           this.txtSD.TabIndex = 3;
           // 
           // btnReadWIFI
           // 
           this.btnReadWIFI.Location = new System.Drawing.Point(194, 288);
           this.btnReadWIFI.Name = "btnReadWIFI";
           this.btnReadWIFI.Size = new System.Drawing.Size(94, 20);
           this.btnReadWIFI.TabIndex = 2;
           this.btnReadWIFI.Text = "读WIFI";
           this.btnReadWIFI.UseVisualStyleBackColor = true;
           this.btnReadWIFI.Click += new System.EventHandler(this.BtnReadWIFI_Click);
           // 
           // btnReadWIFIStrenth
           // 
           this.btnReadWIFIStrenth.Location = new System.Drawing.Point(194, 266);
           this.btnReadWIFIStrenth.Name = "btnReadWIFIStrenth";
           this.btnReadWIFIStrenth.Size = new System.Drawing.Size(94, 20);
           this.btnReadWIFIStrenth.TabIndex = 2;
           this.btnReadWIFIStrenth.Text = "读WIFI强度";
           this.btnReadWIFIStrenth.UseVisualStyleBackColor = true;
           this.btnReadWIFIStrenth.Click += new System.EventHandler(this.BtnReadWIFIStrenth_Click);
           // 
           // txtWIFI
           // 
           this.txtWIFI.Location = new System.Drawing.Point(10, 288);
           this.txtWIFI.Name = "txtWIFI";
           this.txtWIFI.ReadOnly = true;
           this.txtWIFI.Size = new System.Drawing.Size(180, 21);
           this.txtWIFI.TabIndex = 3;
           // 
           // txtWIFIStrenth
           // 
           this.txtWIFIStrenth.Location = new System.Drawing.Point(153, 266);
           this.txtWIFIStrenth.Name = "txtWIFIStrenth";
           this.txtWIFIStrenth.ReadOnly = true;
           this.txtWIFIStrenth.Size = new System.Drawing.Size(37, 21);
           this.txtWIFIStrenth.TabIndex = 3;
           // 
           // txtWIFIholdvalue
           // 
           this.txtWIFIholdvalue.Location = new System.Drawing.Point(10, 266);
           this.txtWIFIholdvalue.Name = "txtWIFIholdvalue";
           this.txtWIFIholdvalue.ReadOnly = true;
           this.txtWIFIholdvalue.Size = new System.Drawing.Size(33, 21);
           this.txtWIFIholdvalue.TabIndex = 3;
           // 
           // txtSSIDNAME
           // 
           this.txtSSIDNAME.Location = new System.Drawing.Point(44, 266);
           this.txtSSIDNAME.Name = "txtSSIDNAME";
           this.txtSSIDNAME.ReadOnly = true;
           this.txtSSIDNAME.Size = new System.Drawing.Size(108, 21);
           this.txtSSIDNAME.TabIndex = 3;
           // 
           // btnCharge
           // 
           this.btnCharge.Location = new System.Drawing.Point(194, 464);
           this.btnCharge.Name = "btnCharge";
           this.btnCharge.Size = new System.Drawing.Size(94, 20);
           this.btnCharge.TabIndex = 2;
           this.btnCharge.Text = "读充电状态";
           this.btnCharge.UseVisualStyleBackColor = true;
           this.btnCharge.Click += new System.EventHandler(this.BtnCharge_Click);
           // 
           // txtCharger
           // 
           this.txtCharger.Location = new System.Drawing.Point(10, 464);
           this.txtCharger.Name = "txtCharger";
           this.txtCharger.ReadOnly = true;
           this.txtCharger.Size = new System.Drawing.Size(180, 21);
           this.txtCharger.TabIndex = 3;
           // 
           // btnOledFail
           // 
           this.btnOledFail.Location = new System.Drawing.Point(218, 486);
           this.btnOledFail.Name = "btnOledFail";
           this.btnOledFail.Size = new System.Drawing.Size(70, 20);
           this.btnOledFail.TabIndex = 131;
           this.btnOledFail.Text = "屏失败(&4)";
           this.btnOledFail.UseVisualStyleBackColor = true;
           this.btnOledFail.Click += new System.EventHandler(this.BtnOledFail_Click);
           // 
           // btnOledPass
           // 
           this.btnOledPass.Location = new System.Drawing.Point(148, 486);
           this.btnOledPass.Name = "btnOledPass";
           this.btnOledPass.Size = new System.Drawing.Size(70, 20);
           this.btnOledPass.TabIndex = 133;
           this.btnOledPass.Text = "屏通过(&3)";
           this.btnOledPass.UseVisualStyleBackColor = true;
           this.btnOledPass.Click += new System.EventHandler(this.BtnOledPass_Click);
           // 
           // btnOledOff
           // 
           this.btnOledOff.Location = new System.Drawing.Point(99, 486);
           this.btnOledOff.Name = "btnOledOff";
           this.btnOledOff.Size = new System.Drawing.Size(50, 20);
           this.btnOledOff.TabIndex = 134;
           this.btnOledOff.Text = "屏全灭";
           this.btnOledOff.UseVisualStyleBackColor = true;
           this.btnOledOff.Click += new System.EventHandler(this.BtnOledOff_Click);
           // 
           // btnOledOn
           // 
           this.btnOledOn.Location = new System.Drawing.Point(50, 486);
           this.btnOledOn.Name = "btnOledOn";
           this.btnOledOn.Size = new System.Drawing.Size(50, 20);
           this.btnOledOn.TabIndex = 132;
           this.btnOledOn.Text = "屏全亮";
           this.btnOledOn.UseVisualStyleBackColor = true;
           this.btnOledOn.Click += new System.EventHandler(this.BtnOledOn_Click);
           // 
           // txtOledLcd
           // 
           this.txtOledLcd.Location = new System.Drawing.Point(10, 486);
           this.txtOledLcd.Name = "txtOledLcd";
           this.txtOledLcd.ReadOnly = true;
           this.txtOledLcd.Size = new System.Drawing.Size(40, 21);
           this.txtOledLcd.TabIndex = 130;
           // 
           // btnLedFail
           // 
           this.btnLedFail.Location = new System.Drawing.Point(218, 508);
           this.btnLedFail.Name = "btnLedFail";
           this.btnLedFail.Size = new System.Drawing.Size(70, 20);
           this.btnLedFail.TabIndex = 127;
           this.btnLedFail.Text = "灯失败(&2)";
           this.btnLedFail.UseVisualStyleBackColor = true;
           this.btnLedFail.Click += new System.EventHandler(this.BtnLedFail_Click);
           // 
           // btnLedPass
           // 
           this.btnLedPass.Location = new System.Drawing.Point(148, 508);
           this.btnLedPass.Name = "btnLedPass";
           this.btnLedPass.Size = new System.Drawing.Size(70, 20);
           this.btnLedPass.TabIndex = 126;
           this.btnLedPass.Text = "灯通过(&1)";
           this.btnLedPass.UseVisualStyleBackColor = true;
           this.btnLedPass.Click += new System.EventHandler(this.BtnLedPass_Click);
           // 
           // btnLedOff
           // 
           this.btnLedOff.Location = new System.Drawing.Point(99, 508);
           this.btnLedOff.Name = "btnLedOff";
           this.btnLedOff.Size = new System.Drawing.Size(50, 20);
           this.btnLedOff.TabIndex = 129;
           this.btnLedOff.Text = "灯全灭";
           this.btnLedOff.UseVisualStyleBackColor = true;
           this.btnLedOff.Click += new System.EventHandler(this.BtnLedOff_Click);
           // 
           // btnLedOn
           // 
           this.btnLedOn.Location = new System.Drawing.Point(50, 508);
           this.btnLedOn.Name = "btnLedOn";
           this.btnLedOn.Size = new System.Drawing.Size(50, 20);
           this.btnLedOn.TabIndex = 128;
           this.btnLedOn.Text = "灯全亮";
           this.btnLedOn.UseVisualStyleBackColor = true;
           this.btnLedOn.Click += new System.EventHandler(this.BtnLedOn_Click);
           // 
           // txtLed
           // 
           this.txtLed.Location = new System.Drawing.Point(10, 508);
           this.txtLed.Name = "txtLed";
           this.txtLed.ReadOnly = true;
           this.txtLed.Size = new System.Drawing.Size(40, 21);
           this.txtLed.TabIndex = 125;
           // 
           // txtAPVer
           // 
           this.txtAPVer.Location = new System.Drawing.Point(10, 24);
           this.txtAPVer.Name = "txtAPVer";
           this.txtAPVer.ReadOnly = true;
           this.txtAPVer.Size = new System.Drawing.Size(180, 21);
           this.txtAPVer.TabIndex = 1;
           // 
           // btnReadAPVer
           // 
           this.btnReadAPVer.Location = new System.Drawing.Point(194, 24);
           this.btnReadAPVer.Name = "btnReadAPVer";
           this.btnReadAPVer.Size = new System.Drawing.Size(94, 20);
           this.btnReadAPVer.TabIndex = 2;
           this.btnReadAPVer.Text = "读AP版本";
           this.btnReadAPVer.UseVisualStyleBackColor = true;
           this.btnReadAPVer.Click += new System.EventHandler(this.BtnReadAPVer_Click);
           // 
           // txtRF4G
           // 
           this.txtRF4G.Location = new System.Drawing.Point(153, 574);
           this.txtRF4G.Name = "txtRF4G";
           this.txtRF4G.ReadOnly = true;
           this.txtRF4G.Size = new System.Drawing.Size(37, 21);
           this.txtRF4G.TabIndex = 151;
           // 
           // txtRF3G
           // 
           this.txtRF3G.Location = new System.Drawing.Point(94, 574);
           this.txtRF3G.Name = "txtRF3G";
           this.txtRF3G.ReadOnly = true;
           this.txtRF3G.Size = new System.Drawing.Size(35, 21);
           this.txtRF3G.TabIndex = 152;
           // 
           // txtRF2G
           // 
           this.txtRF2G.Location = new System.Drawing.Point(30, 574);
           this.txtRF2G.Name = "txtRF2G";
           this.txtRF2G.ReadOnly = true;
           this.txtRF2G.Size = new System.Drawing.Size(37, 21);
           this.txtRF2G.TabIndex = 153;
           // 
           // txtRFW
           // 
           this.txtRFW.Location = new System.Drawing.Point(124, 551);
           this.txtRFW.Name = "txtRFW";
           this.txtRFW.ReadOnly = true;
           this.txtRFW.Size = new System.Drawing.Size(30, 21);
           this.txtRFW.TabIndex = 148;
           // 
           // txtRFL
           // 
           this.txtRFL.Location = new System.Drawing.Point(86, 551);
           this.txtRFL.Name = "txtRFL";
           this.txtRFL.ReadOnly = true;
           this.txtRFL.Size = new System.Drawing.Size(30, 21);
           this.txtRFL.TabIndex = 147;
           // 
           // txtRFT
           // 
           this.txtRFT.Location = new System.Drawing.Point(50, 551);
           this.txtRFT.Name = "txtRFT";
           this.txtRFT.ReadOnly = true;
           this.txtRFT.Size = new System.Drawing.Size(30, 21);
           this.txtRFT.TabIndex = 150;
           // 
           // txtRFG
           // 
           this.txtRFG.Location = new System.Drawing.Point(12, 551);
           this.txtRFG.Name = "txtRFG";
           this.txtRFG.ReadOnly = true;
           this.txtRFG.Size = new System.Drawing.Size(30, 21);
           this.txtRFG.TabIndex = 149;
           // 
           // label27
           // 
           this.label27.AutoSize = true;
           this.label27.Location = new System.Drawing.Point(116, 556);
           this.label27.Name = "label27";
           this.label27.Size = new System.Drawing.Size(11, 12);
           this.label27.TabIndex = 145;
           this.label27.Text = "W";
           // 
           // label30
           // 
           this.label30.AutoSize = true;
           this.label30.Location = new System.Drawing.Point(135, 578);
           this.label30.Name = "label30";
           this.label30.Size = new System.Drawing.Size(17, 12);
           this.label30.TabIndex = 146;
           this.label30.Text = "4G";
           // 
           // label26
           // 
           this.label26.AutoSize = true;
           this.label26.Location = new System.Drawing.Point(78, 556);
           this.label26.Name = "label26";
           this.label26.Size = new System.Drawing.Size(11, 12);
           this.label26.TabIndex = 144;
           this.label26.Text = "L";
           // 
           // label29
           // 
           this.label29.AutoSize = true;
           this.label29.Location = new System.Drawing.Point(72, 578);
           this.label29.Name = "label29";
           this.label29.Size = new System.Drawing.Size(17, 12);
           this.label29.TabIndex = 141;
           this.label29.Text = "3G";
           // 
           // label25
           // 
           this.label25.AutoSize = true;
           this.label25.Location = new System.Drawing.Point(41, 556);
           this.label25.Name = "label25";
           this.label25.Size = new System.Drawing.Size(11, 12);
           this.label25.TabIndex = 140;
           this.label25.Text = "T";
           // 
           // label28
           // 
           this.label28.AutoSize = true;
           this.label28.Location = new System.Drawing.Point(8, 578);
           this.label28.Name = "label28";
           this.label28.Size = new System.Drawing.Size(17, 12);
           this.label28.TabIndex = 143;
           this.label28.Text = "2G";
           // 
           // label24
           // 
           this.label24.AutoSize = true;
           this.label24.Location = new System.Drawing.Point(4, 556);
           this.label24.Name = "label24";
           this.label24.Size = new System.Drawing.Size(11, 12);
           this.label24.TabIndex = 142;
           this.label24.Text = "G";
           // 
           // btnRSSICheck
           // 
           this.btnRSSICheck.Location = new System.Drawing.Point(194, 574);
           this.btnRSSICheck.Name = "btnRSSICheck";
           this.btnRSSICheck.Size = new System.Drawing.Size(94, 20);
           this.btnRSSICheck.TabIndex = 137;
           this.btnRSSICheck.Text = "RF指标检查";
           this.btnRSSICheck.UseVisualStyleBackColor = true;
           this.btnRSSICheck.Click += new System.EventHandler(this.BtnRSSICheck_Click);
           // 
           // btnRFCheck
           // 
           this.btnRFCheck.Location = new System.Drawing.Point(194, 552);
           this.btnRFCheck.Name = "btnRFCheck";
           this.btnRFCheck.Size = new System.Drawing.Size(94, 20);
           this.btnRFCheck.TabIndex = 136;
           this.btnRFCheck.Text = "RF参数检查";
           this.btnRFCheck.UseVisualStyleBackColor = true;
           this.btnRFCheck.Click += new System.EventHandler(this.BtnRFCheck_Click);
           // 
           // btnexitkeytest
           // 
           this.btnexitkeytest.Location = new System.Drawing.Point(194, 530);
           this.btnexitkeytest.Name = "btnexitkeytest";
           this.btnexitkeytest.Size = new System.Drawing.Size(94, 20);
           this.btnexitkeytest.TabIndex = 139;
           this.btnexitkeytest.Text = "退出测试";
           this.btnexitkeytest.UseVisualStyleBackColor = true;
           this.btnexitkeytest.Click += new System.EventHandler(this.Btnexitkeytest_Click);
           // 
           // btnkeytest
           // 
           this.btnkeytest.Location = new System.Drawing.Point(93, 530);
           this.btnkeytest.Name = "btnkeytest";
           this.btnkeytest.Size = new System.Drawing.Size(94, 20);
           this.btnkeytest.TabIndex = 138;
           this.btnkeytest.Text = "按键测试";
           this.btnkeytest.UseVisualStyleBackColor = true;
           this.btnkeytest.Click += new System.EventHandler(this.Button_keytest_Click);
           // 
           // txtkeytest
           // 
           this.txtkeytest.Location = new System.Drawing.Point(10, 530);
           this.txtkeytest.Name = "txtkeytest";
           this.txtkeytest.ReadOnly = true;
           this.txtkeytest.Size = new System.Drawing.Size(40, 21);
           this.txtkeytest.TabIndex = 135;
           // 
           // btnReadICCID
           // 
           this.btnReadICCID.Location = new System.Drawing.Point(297, 134);
           this.btnReadICCID.Name = "btnReadICCID";
           this.btnReadICCID.Size = new System.Drawing.Size(80, 20);
           this.btnReadICCID.TabIndex = 2;
           this.btnReadICCID.Text = "读ICCID";
           this.btnReadICCID.UseVisualStyleBackColor = true;
           this.btnReadICCID.Click += new System.EventHandler(this.BtnReadICCID_Click);
           // 
           // txtICCID
           // 
           this.txtICCID.Location = new System.Drawing.Point(380, 134);
           this.txtICCID.Name = "txtICCID";
           this.txtICCID.ReadOnly = true;
           this.txtICCID.Size = new System.Drawing.Size(180, 21);
           this.txtICCID.TabIndex = 3;
           // 
           // txtScan
           // 
           this.txtScan.Font = new System.Drawing.Font("宋体", 9F);
           this.txtScan.Location = new System.Drawing.Point(380, 222);
           this.txtScan.Name = "txtScan";
           this.txtScan.Size = new System.Drawing.Size(180, 21);
           this.txtScan.TabIndex = 154;
           this.txtScan.TextChanged += new System.EventHandler(this.TxtScan_TextChanged);
           this.txtScan.Enter += new System.EventHandler(this.TxtScan_Enter);
           this.txtScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtScan_KeyDown);
           this.txtScan.Leave += new System.EventHandler(this.TxtScan_Leave);
           // 
           // btnRead5GWIFIKEY
           // 
           this.btnRead5GWIFIKEY.Location = new System.Drawing.Point(566, 90);
           this.btnRead5GWIFIKEY.Name = "btnRead5GWIFIKEY";
           this.btnRead5GWIFIKEY.Size = new System.Drawing.Size(64, 20);
           this.btnRead5GWIFIKEY.TabIndex = 169;
           this.btnRead5GWIFIKEY.Text = "5G密码";
           this.btnRead5GWIFIKEY.UseVisualStyleBackColor = true;
           this.btnRead5GWIFIKEY.Click += new System.EventHandler(this.BtnRead5GWIFIKEY_Click);
           // 
           // txt5GWIFIKEY
           // 
           this.txt5GWIFIKEY.Location = new System.Drawing.Point(634, 90);
           this.txt5GWIFIKEY.Name = "txt5GWIFIKEY";
           this.txt5GWIFIKEY.ReadOnly = true;
           this.txt5GWIFIKEY.Size = new System.Drawing.Size(112, 21);
           this.txt5GWIFIKEY.TabIndex = 168;
           // 
           // btnRead5GWIFIStrength
           // 
           this.btnRead5GWIFIStrength.Location = new System.Drawing.Point(297, 90);
           this.btnRead5GWIFIStrength.Name = "btnRead5GWIFIStrength";
           this.btnRead5GWIFIStrength.Size = new System.Drawing.Size(80, 20);
           this.btnRead5GWIFIStrength.TabIndex = 166;
           this.btnRead5GWIFIStrength.Text = "5G强度";
           this.btnRead5GWIFIStrength.UseVisualStyleBackColor = true;
           this.btnRead5GWIFIStrength.Click += new System.EventHandler(this.BtnRead5GWIFIStrength_Click);
           // 
           // btnRead5GSSID
           // 
           this.btnRead5GSSID.Location = new System.Drawing.Point(566, 68);
           this.btnRead5GSSID.Name = "btnRead5GSSID";
           this.btnRead5GSSID.Size = new System.Drawing.Size(64, 20);
           this.btnRead5GSSID.TabIndex = 164;
           this.btnRead5GSSID.Text = "5G_SSID";
           this.btnRead5GSSID.UseVisualStyleBackColor = true;
           this.btnRead5GSSID.Click += new System.EventHandler(this.BtnRead5GSSID_Click);
           // 
           // btnRead5GWIFIMAC
           // 
           this.btnRead5GWIFIMAC.Location = new System.Drawing.Point(297, 68);
           this.btnRead5GWIFIMAC.Name = "btnRead5GWIFIMAC";
           this.btnRead5GWIFIMAC.Size = new System.Drawing.Size(80, 20);
           this.btnRead5GWIFIMAC.TabIndex = 165;
           this.btnRead5GWIFIMAC.Text = "5GWIFIMAC";
           this.btnRead5GWIFIMAC.UseVisualStyleBackColor = true;
           this.btnRead5GWIFIMAC.Click += new System.EventHandler(this.BtnRead5GWIFIMAC_Click);
           // 
           // txt5GSSID
           // 
           this.txt5GSSID.Location = new System.Drawing.Point(634, 68);
           this.txt5GSSID.Name = "txt5GSSID";
           this.txt5GSSID.ReadOnly = true;
           this.txt5GSSID.Size = new System.Drawing.Size(112, 21);
           this.txt5GSSID.TabIndex = 163;
           // 
           // txt5GWifiStrength
           // 
           this.txt5GWifiStrength.Location = new System.Drawing.Point(520, 90);
           this.txt5GWifiStrength.Name = "txt5GWifiStrength";
           this.txt5GWifiStrength.ReadOnly = true;
           this.txt5GWifiStrength.Size = new System.Drawing.Size(40, 21);
           this.txt5GWifiStrength.TabIndex = 160;
           // 
           // txt5GSSIDName
           // 
           this.txt5GSSIDName.Location = new System.Drawing.Point(422, 90);
           this.txt5GSSIDName.Name = "txt5GSSIDName";
           this.txt5GSSIDName.ReadOnly = true;
           this.txt5GSSIDName.Size = new System.Drawing.Size(96, 21);
           this.txt5GSSIDName.TabIndex = 159;
           // 
           // txt5GWIFIholdvalue
           // 
           this.txt5GWIFIholdvalue.Location = new System.Drawing.Point(380, 90);
           this.txt5GWIFIholdvalue.Name = "txt5GWIFIholdvalue";
           this.txt5GWIFIholdvalue.ReadOnly = true;
           this.txt5GWIFIholdvalue.Size = new System.Drawing.Size(40, 21);
           this.txt5GWIFIholdvalue.TabIndex = 162;
           // 
           // txt5GWIFIMAC
           // 
           this.txt5GWIFIMAC.Location = new System.Drawing.Point(380, 68);
           this.txt5GWIFIMAC.Name = "txt5GWIFIMAC";
           this.txt5GWIFIMAC.ReadOnly = true;
           this.txt5GWIFIMAC.Size = new System.Drawing.Size(180, 21);
           this.txt5GWIFIMAC.TabIndex = 161;
           // 
           // btnOnekey
           // 
           this.btnOnekey.Location = new System.Drawing.Point(380, 244);
           this.btnOnekey.Name = "btnOnekey";
           this.btnOnekey.Size = new System.Drawing.Size(350, 25);
           this.btnOnekey.TabIndex = 170;
           this.btnOnekey.Text = "一键测试(测试项目如下)";
           this.btnOnekey.UseVisualStyleBackColor = true;
           this.btnOnekey.Click += new System.EventHandler(this.BtnOnekey_Click);
           // 
           // btnReadRSSI
           // 
           this.btnReadRSSI.Location = new System.Drawing.Point(297, 590);
           this.btnReadRSSI.Name = "btnReadRSSI";
           this.btnReadRSSI.Size = new System.Drawing.Size(77, 20);
           this.btnReadRSSI.TabIndex = 188;
           this.btnReadRSSI.Text = "读RSSI";
           this.btnReadRSSI.UseVisualStyleBackColor = true;
           this.btnReadRSSI.Click += new System.EventHandler(this.Button_readrssi_Click);
           // 
           // btnR_CalBanks
           // 
           this.btnR_CalBanks.Location = new System.Drawing.Point(297, 524);
           this.btnR_CalBanks.Name = "btnR_CalBanks";
           this.btnR_CalBanks.Size = new System.Drawing.Size(77, 20);
           this.btnR_CalBanks.TabIndex = 186;
           this.btnR_CalBanks.Text = "校准检测";
           this.btnR_CalBanks.UseVisualStyleBackColor = true;
           this.btnR_CalBanks.Click += new System.EventHandler(this.Button_readcalresult_Click);
           // 
           // btnretest
           // 
           this.btnretest.Location = new System.Drawing.Point(297, 244);
           this.btnretest.Name = "btnretest";
           this.btnretest.Size = new System.Drawing.Size(80, 25);
           this.btnretest.TabIndex = 185;
           this.btnretest.Text = "重新测试";
           this.btnretest.UseVisualStyleBackColor = true;
           this.btnretest.Click += new System.EventHandler(this.Button_retest_Click);
           // 
           // btnReadLockPn
           // 
           this.btnReadLockPn.Location = new System.Drawing.Point(375, 458);
           this.btnReadLockPn.Name = "btnReadLockPn";
           this.btnReadLockPn.Size = new System.Drawing.Size(77, 20);
           this.btnReadLockPn.TabIndex = 182;
           this.btnReadLockPn.Text = "读锁网";
           this.btnReadLockPn.UseVisualStyleBackColor = true;
           this.btnReadLockPn.Click += new System.EventHandler(this.Button_readlock_Click);
           // 
           // btnCheckATE
           // 
           this.btnCheckATE.Location = new System.Drawing.Point(452, 590);
           this.btnCheckATE.Name = "btnCheckATE";
           this.btnCheckATE.Size = new System.Drawing.Size(77, 20);
           this.btnCheckATE.TabIndex = 181;
           this.btnCheckATE.Text = "检查ate";
           this.btnCheckATE.UseVisualStyleBackColor = true;
           this.btnCheckATE.Click += new System.EventHandler(this.Button_checkate_Click);
           // 
           // btnNonCalBanks
           // 
           this.btnNonCalBanks.Location = new System.Drawing.Point(297, 502);
           this.btnNonCalBanks.Name = "btnNonCalBanks";
           this.btnNonCalBanks.Size = new System.Drawing.Size(77, 20);
           this.btnNonCalBanks.TabIndex = 184;
           this.btnNonCalBanks.Text = "非校准Banks";
           this.btnNonCalBanks.UseVisualStyleBackColor = true;
           this.btnNonCalBanks.Click += new System.EventHandler(this.Button_nonecalbanks_Click);
           // 
           // btnUnLockPn
           // 
           this.btnUnLockPn.Location = new System.Drawing.Point(375, 436);
           this.btnUnLockPn.Name = "btnUnLockPn";
           this.btnUnLockPn.Size = new System.Drawing.Size(77, 20);
           this.btnUnLockPn.TabIndex = 180;
           this.btnUnLockPn.Text = "解锁网";
           this.btnUnLockPn.UseVisualStyleBackColor = true;
           this.btnUnLockPn.Click += new System.EventHandler(this.Button_unlock_Click);
           // 
           // btnCloseATE
           // 
           this.btnCloseATE.Location = new System.Drawing.Point(452, 568);
           this.btnCloseATE.Name = "btnCloseATE";
           this.btnCloseATE.Size = new System.Drawing.Size(77, 20);
           this.btnCloseATE.TabIndex = 175;
           this.btnCloseATE.Text = "关闭ate";
           this.btnCloseATE.UseVisualStyleBackColor = true;
           this.btnCloseATE.Click += new System.EventHandler(this.Button_closeate_Click);
           // 
           // btnLockPn
           // 
           this.btnLockPn.Location = new System.Drawing.Point(375, 414);
           this.btnLockPn.Name = "btnLockPn";
           this.btnLockPn.Size = new System.Drawing.Size(77, 20);
           this.btnLockPn.TabIndex = 177;
           this.btnLockPn.Text = "锁网";
           this.btnLockPn.UseVisualStyleBackColor = true;
           this.btnLockPn.Click += new System.EventHandler(this.Button_lock_Click);
           // 
           // btnCalBanks
           // 
           this.btnCalBanks.Location = new System.Drawing.Point(297, 480);
           this.btnCalBanks.Name = "btnCalBanks";
           this.btnCalBanks.Size = new System.Drawing.Size(77, 20);
           this.btnCalBanks.TabIndex = 179;
           this.btnCalBanks.Text = "校准Banks";
           this.btnCalBanks.UseVisualStyleBackColor = true;
           this.btnCalBanks.Click += new System.EventHandler(this.Button_setcalbanks_Click);
           // 
           // btnOpenATE
           // 
           this.btnOpenATE.Location = new System.Drawing.Point(452, 545);
           this.btnOpenATE.Name = "btnOpenATE";
           this.btnOpenATE.Size = new System.Drawing.Size(77, 20);
           this.btnOpenATE.TabIndex = 178;
           this.btnOpenATE.Text = "打开ate";
           this.btnOpenATE.UseVisualStyleBackColor = true;
           this.btnOpenATE.Click += new System.EventHandler(this.Button_openate_Click);
           // 
           // btnReset
           // 
           this.btnReset.Location = new System.Drawing.Point(297, 436);
           this.btnReset.Name = "btnReset";
           this.btnReset.Size = new System.Drawing.Size(77, 20);
           this.btnReset.TabIndex = 174;
           this.btnReset.Text = "恢复出厂";
           this.btnReset.UseVisualStyleBackColor = true;
           this.btnReset.Click += new System.EventHandler(this.Button_reset_Click);
           // 
           // btnRestart
           // 
           this.btnRestart.Location = new System.Drawing.Point(297, 414);
           this.btnRestart.Name = "btnRestart";
           this.btnRestart.Size = new System.Drawing.Size(77, 20);
           this.btnRestart.TabIndex = 173;
           this.btnRestart.Text = "重启";
           this.btnRestart.UseVisualStyleBackColor = true;
           this.btnRestart.Click += new System.EventHandler(this.Button_restart_Click);
           // 
           // lvwOneKey
           // 
           this.lvwOneKey.BackColor = System.Drawing.Color.White;
           this.lvwOneKey.GridLines = true;
           this.lvwOneKey.HideSelection = false;
           this.lvwOneKey.Location = new System.Drawing.Point(296, 304);
           this.lvwOneKey.Name = "lvwOneKey";
           this.lvwOneKey.Size = new System.Drawing.Size(574, 108);
           this.lvwOneKey.TabIndex = 190;
           this.lvwOneKey.UseCompatibleStateImageBehavior = false;
           this.lvwOneKey.View = System.Windows.Forms.View.Details;
           // 
           // txt_Onekey
           // 
           this.txt_Onekey.Location = new System.Drawing.Point(470, 276);
           this.txt_Onekey.Name = "txt_Onekey";
           this.txt_Onekey.ReadOnly = true;
           this.txt_Onekey.Size = new System.Drawing.Size(396, 21);
           this.txt_Onekey.TabIndex = 192;
           // 
           // lblOnekeyResult
           // 
           this.lblOnekeyResult.AutoSize = true;
           this.lblOnekeyResult.Location = new System.Drawing.Point(296, 280);
           this.lblOnekeyResult.Name = "lblOnekeyResult";
           this.lblOnekeyResult.Size = new System.Drawing.Size(83, 12);
           this.lblOnekeyResult.TabIndex = 191;
           this.lblOnekeyResult.Text = "一键测试结果:";
           // 
           // lblTimes
           // 
           this.lblTimes.AutoSize = true;
           this.lblTimes.ForeColor = System.Drawing.Color.Blue;
           this.lblTimes.Location = new System.Drawing.Point(67, 534);
           this.lblTimes.Name = "lblTimes";
           this.lblTimes.Size = new System.Drawing.Size(0, 12);
           this.lblTimes.TabIndex = 195;
           // 
           // lblScan
           // 
           this.lblScan.AutoSize = true;
           this.lblScan.Location = new System.Drawing.Point(312, 226);
           this.lblScan.Name = "lblScan";
           this.lblScan.Size = new System.Drawing.Size(65, 12);
           this.lblScan.TabIndex = 196;
           this.lblScan.Text = "Scan IMEI:";
           // 
           // btnReadUSB
           // 
           this.btnReadUSB.Location = new System.Drawing.Point(375, 524);
           this.btnReadUSB.Name = "btnReadUSB";
           this.btnReadUSB.Size = new System.Drawing.Size(77, 20);
           this.btnReadUSB.TabIndex = 200;
           this.btnReadUSB.Text = "Read USB";
           this.btnReadUSB.UseVisualStyleBackColor = true;
           this.btnReadUSB.Click += new System.EventHandler(this.BtnReadUSB_Click);
           // 
           // btnLinuxUSB
           // 
           this.btnLinuxUSB.Location = new System.Drawing.Point(375, 502);
           this.btnLinuxUSB.Name = "btnLinuxUSB";
           this.btnLinuxUSB.Size = new System.Drawing.Size(77, 20);
           this.btnLinuxUSB.TabIndex = 200;
           this.btnLinuxUSB.Text = "Linux";
           this.btnLinuxUSB.UseVisualStyleBackColor = true;
           this.btnLinuxUSB.Click += new System.EventHandler(this.BtnLinuxUSB_Click);
           // 
           // btnWindowsUSB
           // 
           this.btnWindowsUSB.Location = new System.Drawing.Point(375, 480);
           this.btnWindowsUSB.Name = "btnWindowsUSB";
           this.btnWindowsUSB.Size = new System.Drawing.Size(77, 20);
           this.btnWindowsUSB.TabIndex = 200;
           this.btnWindowsUSB.Text = "Windows";
           this.btnWindowsUSB.UseVisualStyleBackColor = true;
           this.btnWindowsUSB.Click += new System.EventHandler(this.BtnWindowsUSB_Click);
           // 
           // txtResult
           // 
           this.txtResult.Location = new System.Drawing.Point(8, 622);
           this.txtResult.Name = "txtResult";
           this.txtResult.Size = new System.Drawing.Size(217, 21);
           this.txtResult.TabIndex = 201;
           // 
           // btnProduction
           // 
           this.btnProduction.Location = new System.Drawing.Point(452, 436);
           this.btnProduction.Name = "btnProduction";
           this.btnProduction.Size = new System.Drawing.Size(77, 20);
           this.btnProduction.TabIndex = 172;
           this.btnProduction.Text = "生产模式";
           this.btnProduction.UseVisualStyleBackColor = true;
           this.btnProduction.Click += new System.EventHandler(this.Button_productmode_Click);
           // 
           // btnNonProduction
           // 
           this.btnNonProduction.Location = new System.Drawing.Point(452, 458);
           this.btnNonProduction.Name = "btnNonProduction";
           this.btnNonProduction.Size = new System.Drawing.Size(77, 20);
           this.btnNonProduction.TabIndex = 171;
           this.btnNonProduction.Text = "非生产模式";
           this.btnNonProduction.UseVisualStyleBackColor = true;
           this.btnNonProduction.Click += new System.EventHandler(this.Button_noproductmode_Click);
           // 
           // btnR_Mode
           // 
           this.btnR_Mode.Location = new System.Drawing.Point(452, 414);
           this.btnR_Mode.Name = "btnR_Mode";
           this.btnR_Mode.Size = new System.Drawing.Size(77, 20);
           this.btnR_Mode.TabIndex = 189;
           this.btnR_Mode.Text = "读模式";
           this.btnR_Mode.UseVisualStyleBackColor = true;
           this.btnR_Mode.Click += new System.EventHandler(this.Button_readmode_Click);
           // 
           // btnOpenSSH
           // 
           this.btnOpenSSH.Enabled = false;
           this.btnOpenSSH.Location = new System.Drawing.Point(452, 480);
           this.btnOpenSSH.Name = "btnOpenSSH";
           this.btnOpenSSH.Size = new System.Drawing.Size(77, 20);
           this.btnOpenSSH.TabIndex = 202;
           this.btnOpenSSH.Text = "打开SSH";
           this.btnOpenSSH.UseVisualStyleBackColor = true;
           this.btnOpenSSH.Click += new System.EventHandler(this.BtnOpenSSH_Click);
           // 
           // btnCheckSSH
           // 
           this.btnCheckSSH.Enabled = false;
           this.btnCheckSSH.Location = new System.Drawing.Point(452, 524);
           this.btnCheckSSH.Name = "btnCheckSSH";
           this.btnCheckSSH.Size = new System.Drawing.Size(77, 20);
           this.btnCheckSSH.TabIndex = 203;
           this.btnCheckSSH.Text = "SSH状态";
           this.btnCheckSSH.UseVisualStyleBackColor = true;
           this.btnCheckSSH.Click += new System.EventHandler(this.BtnCheckSSH_Click);
           // 
           // btnCloseSSH
           // 
           this.btnCloseSSH.Enabled = false;
           this.btnCloseSSH.Location = new System.Drawing.Point(452, 502);
           this.btnCloseSSH.Name = "btnCloseSSH";
           this.btnCloseSSH.Size = new System.Drawing.Size(77, 20);
           this.btnCloseSSH.TabIndex = 204;
           this.btnCloseSSH.Text = "关闭SSH";
           this.btnCloseSSH.UseVisualStyleBackColor = true;
           this.btnCloseSSH.Click += new System.EventHandler(this.BtnCloseSSH_Click);
           // 
           // txtChargeCurrnetResult
           // 
           this.txtChargeCurrnetResult.Location = new System.Drawing.Point(10, 596);
           this.txtChargeCurrnetResult.Name = "txtChargeCurrnetResult";
           this.txtChargeCurrnetResult.Size = new System.Drawing.Size(45, 21);
           this.txtChargeCurrnetResult.TabIndex = 206;
           // 
           // txtGate
           // 
           this.txtGate.Location = new System.Drawing.Point(150, 596);
           this.txtGate.Name = "txtGate";
           this.txtGate.Size = new System.Drawing.Size(40, 21);
           this.txtGate.TabIndex = 208;
           // 
           // btnChargeCurrent
           // 
           this.btnChargeCurrent.Location = new System.Drawing.Point(194, 596);
           this.btnChargeCurrent.Name = "btnChargeCurrent";
           this.btnChargeCurrent.Size = new System.Drawing.Size(94, 20);
           this.btnChargeCurrent.TabIndex = 209;
           this.btnChargeCurrent.Text = "电流测试";
           this.btnChargeCurrent.UseVisualStyleBackColor = true;
           this.btnChargeCurrent.Click += new System.EventHandler(this.BtnChargeCurrent_Click);
           // 
           // txtCurrent
           // 
           this.txtCurrent.Location = new System.Drawing.Point(61, 596);
           this.txtCurrent.Name = "txtCurrent";
           this.txtCurrent.Size = new System.Drawing.Size(45, 21);
           this.txtCurrent.TabIndex = 210;
           // 
           // btnSDIO3
           // 
           this.btnSDIO3.Location = new System.Drawing.Point(297, 458);
           this.btnSDIO3.Name = "btnSDIO3";
           this.btnSDIO3.Size = new System.Drawing.Size(77, 20);
           this.btnSDIO3.TabIndex = 212;
           this.btnSDIO3.Text = "SDIO 3.0";
           this.btnSDIO3.UseVisualStyleBackColor = true;
           this.btnSDIO3.Click += new System.EventHandler(this.BtnSDIO3_Click);
           // 
           // btnReadBandLte
           // 
           this.btnReadBandLte.Location = new System.Drawing.Point(194, 332);
           this.btnReadBandLte.Name = "btnReadBandLte";
           this.btnReadBandLte.Size = new System.Drawing.Size(94, 20);
           this.btnReadBandLte.TabIndex = 2;
           this.btnReadBandLte.Text = "读BAND Lte";
           this.btnReadBandLte.UseVisualStyleBackColor = true;
           this.btnReadBandLte.Click += new System.EventHandler(this.BtnReadBANDLte_Click);
           // 
           // txtBANDLte
           // 
           this.txtBANDLte.Location = new System.Drawing.Point(10, 332);
           this.txtBANDLte.Name = "txtBANDLte";
           this.txtBANDLte.ReadOnly = true;
           this.txtBANDLte.Size = new System.Drawing.Size(180, 21);
           this.txtBANDLte.TabIndex = 3;
           // 
           // btncheckUSB
           // 
           this.btncheckUSB.Location = new System.Drawing.Point(375, 546);
           this.btncheckUSB.Name = "btncheckUSB";
           this.btncheckUSB.Size = new System.Drawing.Size(77, 20);
           this.btncheckUSB.TabIndex = 213;
           this.btncheckUSB.Text = "USB 测试";
           this.btncheckUSB.UseVisualStyleBackColor = true;
           this.btncheckUSB.Click += new System.EventHandler(this.BtncheckUSB_Click);
           // 
           // tim
           // 
           this.tim.AutoSize = true;
           this.tim.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.tim.Location = new System.Drawing.Point(643, 252);
           this.tim.Name = "tim";
           this.tim.Size = new System.Drawing.Size(0, 20);
           this.tim.TabIndex = 214;
           // 
           // btnUART1
           // 
           this.btnUART1.Location = new System.Drawing.Point(375, 568);
           this.btnUART1.Name = "btnUART1";
           this.btnUART1.Size = new System.Drawing.Size(77, 20);
           this.btnUART1.TabIndex = 213;
           this.btnUART1.Text = "UART1测试";
           this.btnUART1.UseVisualStyleBackColor = true;
           this.btnUART1.Click += new System.EventHandler(this.BtnUART1_Click);
           // 
           // btnUART2
           // 
           this.btnUART2.Location = new System.Drawing.Point(375, 590);
           this.btnUART2.Name = "btnUART2";
           this.btnUART2.Size = new System.Drawing.Size(77, 20);
           this.btnUART2.TabIndex = 215;
           this.btnUART2.Text = "UART2测试";
           this.btnUART2.UseVisualStyleBackColor = true;
           this.btnUART2.Click += new System.EventHandler(this.BtnUART2_Click);
           // 
           // textBox_readapverTime
           // 
           this.textBox_readapverTime.Location = new System.Drawing.Point(10, 46);
           this.textBox_readapverTime.Name = "textBox_readapverTime";
           this.textBox_readapverTime.ReadOnly = true;
           this.textBox_readapverTime.Size = new System.Drawing.Size(180, 21);
           this.textBox_readapverTime.TabIndex = 217;
           // 
           // button_readapverOwn
           // 
           this.button_readapverOwn.Location = new System.Drawing.Point(297, 24);
           this.button_readapverOwn.Name = "button_readapverOwn";
           this.button_readapverOwn.Size = new System.Drawing.Size(80, 20);
           this.button_readapverOwn.TabIndex = 222;
           this.button_readapverOwn.Text = "内部AP版本";
           this.button_readapverOwn.UseVisualStyleBackColor = true;
           this.button_readapverOwn.Click += new System.EventHandler(this.Button_readapverOwn_Click);
           // 
           // textBox_readapverOwn
           // 
           this.textBox_readapverOwn.Location = new System.Drawing.Point(380, 24);
           this.textBox_readapverOwn.Name = "textBox_readapverOwn";
           this.textBox_readapverOwn.ReadOnly = true;
           this.textBox_readapverOwn.Size = new System.Drawing.Size(180, 21);
           this.textBox_readapverOwn.TabIndex = 221;
           // 
           // textBox_readapverTimeOwn
           // 
           this.textBox_readapverTimeOwn.Location = new System.Drawing.Point(566, 24);
           this.textBox_readapverTimeOwn.Name = "textBox_readapverTimeOwn";
           this.textBox_readapverTimeOwn.ReadOnly = true;
           this.textBox_readapverTimeOwn.Size = new System.Drawing.Size(180, 21);
           this.textBox_readapverTimeOwn.TabIndex = 219;
           // 
           // btnReadVerInternal
           // 
           this.btnReadVerInternal.Location = new System.Drawing.Point(297, 46);
           this.btnReadVerInternal.Name = "btnReadVerInternal";
           this.btnReadVerInternal.Size = new System.Drawing.Size(80, 20);
           this.btnReadVerInternal.TabIndex = 227;
           this.btnReadVerInternal.Text = "内部CP版本";
           this.btnReadVerInternal.UseVisualStyleBackColor = true;
           this.btnReadVerInternal.Click += new System.EventHandler(this.BtnReadVerInternal_Click);
           // 
           // textBox_readverTimeOwn
           // 
           this.textBox_readverTimeOwn.Location = new System.Drawing.Point(566, 46);
           this.textBox_readverTimeOwn.Name = "textBox_readverTimeOwn";
           this.textBox_readverTimeOwn.ReadOnly = true;
           this.textBox_readverTimeOwn.Size = new System.Drawing.Size(180, 21);
           this.textBox_readverTimeOwn.TabIndex = 225;
           // 
           // textBox_readverOwn
           // 
           this.textBox_readverOwn.Location = new System.Drawing.Point(380, 46);
           this.textBox_readverOwn.Name = "textBox_readverOwn";
           this.textBox_readverOwn.ReadOnly = true;
           this.textBox_readverOwn.Size = new System.Drawing.Size(180, 21);
           this.textBox_readverOwn.TabIndex = 226;
           // 
           // pBox
           // 
           this.pBox.Location = new System.Drawing.Point(225, 618);
           this.pBox.Name = "pBox";
           this.pBox.Size = new System.Drawing.Size(67, 29);
           this.pBox.TabIndex = 124;
           this.pBox.TabStop = false;
           // 
           // picture_netstate
           // 
           this.picture_netstate.Location = new System.Drawing.Point(820, 74);
           this.picture_netstate.Name = "picture_netstate";
           this.picture_netstate.Size = new System.Drawing.Size(38, 35);
           this.picture_netstate.TabIndex = 122;
           this.picture_netstate.TabStop = false;
           // 
           // pictureBox_joint
           // 
           this.pictureBox_joint.Location = new System.Drawing.Point(820, 117);
           this.pictureBox_joint.Name = "pictureBox_joint";
           this.pictureBox_joint.Size = new System.Drawing.Size(38, 35);
           this.pictureBox_joint.TabIndex = 119;
           this.pictureBox_joint.TabStop = false;
           // 
           // pictureBox_com
           // 
           this.pictureBox_com.Location = new System.Drawing.Point(820, 30);
           this.pictureBox_com.Name = "pictureBox_com";
           this.pictureBox_com.Size = new System.Drawing.Size(38, 35);
           this.pictureBox_com.TabIndex = 118;
           this.pictureBox_com.TabStop = false;
           // 
           // pBox_onekey
           // 
           this.pBox_onekey.Location = new System.Drawing.Point(382, 272);
           this.pBox_onekey.Name = "pBox_onekey";
           this.pBox_onekey.Size = new System.Drawing.Size(86, 30);
           this.pBox_onekey.TabIndex = 193;
           this.pBox_onekey.TabStop = false;
           // 
           // btn_esim
           // 
           this.btn_esim.Location = new System.Drawing.Point(297, 156);
           this.btn_esim.Name = "btn_esim";
           this.btn_esim.Size = new System.Drawing.Size(80, 20);
           this.btn_esim.TabIndex = 228;
           this.btn_esim.Text = "esim";
           this.btn_esim.UseVisualStyleBackColor = true;
           this.btn_esim.Click += new System.EventHandler(this.Btn_sim_Click);
           // 
           // btn_esim2
           // 
           this.btn_esim2.Location = new System.Drawing.Point(297, 178);
           this.btn_esim2.Name = "btn_esim2";
           this.btn_esim2.Size = new System.Drawing.Size(80, 20);
           this.btn_esim2.TabIndex = 229;
           this.btn_esim2.Text = "esim2";
           this.btn_esim2.UseVisualStyleBackColor = true;
           this.btn_esim2.Click += new System.EventHandler(this.Btn_esim2_Click);
           // 
           // btnReadChipID
           // 
           this.btnReadChipID.Location = new System.Drawing.Point(194, 398);
           this.btnReadChipID.Name = "btnReadChipID";
           this.btnReadChipID.Size = new System.Drawing.Size(94, 20);
           this.btnReadChipID.TabIndex = 230;
           this.btnReadChipID.Text = "随机码";
           this.btnReadChipID.UseVisualStyleBackColor = true;
           this.btnReadChipID.Click += new System.EventHandler(this.BtnReadChipID_Click);
           // 
           // btnVCardID
           // 
           this.btnVCardID.Location = new System.Drawing.Point(194, 376);
           this.btnVCardID.Name = "btnVCardID";
           this.btnVCardID.Size = new System.Drawing.Size(94, 20);
           this.btnVCardID.TabIndex = 231;
           this.btnVCardID.Text = "虚拟ICCID";
           this.btnVCardID.UseVisualStyleBackColor = true;
           this.btnVCardID.Click += new System.EventHandler(this.BtnVCardID_Click);
           // 
           // txtChipID
           // 
           this.txtChipID.Location = new System.Drawing.Point(10, 398);
           this.txtChipID.Name = "txtChipID";
           this.txtChipID.ReadOnly = true;
           this.txtChipID.Size = new System.Drawing.Size(180, 21);
           this.txtChipID.TabIndex = 232;
           // 
           // txtVirtualID
           // 
           this.txtVirtualID.Location = new System.Drawing.Point(10, 376);
           this.txtVirtualID.Name = "txtVirtualID";
           this.txtVirtualID.ReadOnly = true;
           this.txtVirtualID.Size = new System.Drawing.Size(180, 21);
           this.txtVirtualID.TabIndex = 232;
           // 
           // menuStrips
           // 
           this.menuStrips.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.ToolTypeMenuItem,
            this.MenuItemAbout});
           this.menuStrips.Location = new System.Drawing.Point(0, 0);
           this.menuStrips.Name = "menuStrips";
           this.menuStrips.Size = new System.Drawing.Size(870, 25);
           this.menuStrips.TabIndex = 233;
           this.menuStrips.Text = "menuStrip1";
           // 
           // MenuItemFile
           // 
           this.MenuItemFile.Name = "MenuItemFile";
           this.MenuItemFile.Size = new System.Drawing.Size(39, 21);
           this.MenuItemFile.Text = "File";
           // 
           // ToolTypeMenuItem
           // 
           this.ToolTypeMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SMTMenuItem,
            this.AssemMenuItem,
            this.CheckMenuItem});
           this.ToolTypeMenuItem.Name = "ToolTypeMenuItem";
           this.ToolTypeMenuItem.Size = new System.Drawing.Size(68, 21);
           this.ToolTypeMenuItem.Text = "工具类型";
           // 
           // SMTMenuItem
           // 
           this.SMTMenuItem.Name = "SMTMenuItem";
           this.SMTMenuItem.Size = new System.Drawing.Size(150, 22);
           this.SMTMenuItem.Text = "SMT功能测试";
           this.SMTMenuItem.Click += new System.EventHandler(this.SMTMenuItem_Click);
           // 
           // AssemMenuItem
           // 
           this.AssemMenuItem.CheckOnClick = true;
           this.AssemMenuItem.Name = "AssemMenuItem";
           this.AssemMenuItem.Size = new System.Drawing.Size(150, 22);
           this.AssemMenuItem.Text = "组装功能测试";
           this.AssemMenuItem.Click += new System.EventHandler(this.AssemMenuItem_Click);
           // 
           // CheckMenuItem
           // 
           this.CheckMenuItem.CheckOnClick = true;
           this.CheckMenuItem.Name = "CheckMenuItem";
           this.CheckMenuItem.Size = new System.Drawing.Size(150, 22);
           this.CheckMenuItem.Text = "组装工位检查";
           this.CheckMenuItem.Click += new System.EventHandler(this.CheckMenuItem_Click);
           // 
           // MenuItemAbout
           // 
           this.MenuItemAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.在线升级ToolStripMenuItem});
           this.MenuItemAbout.Name = "MenuItemAbout";
           this.MenuItemAbout.Size = new System.Drawing.Size(55, 21);
           this.MenuItemAbout.Text = "About";
           // 
           // 在线升级ToolStripMenuItem
           // 
           this.在线升级ToolStripMenuItem.Name = "在线升级ToolStripMenuItem";
           this.在线升级ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
           this.在线升级ToolStripMenuItem.Text = "在线升级";
           this.在线升级ToolStripMenuItem.Click += new System.EventHandler(this.在线升级ToolStripMenuItem_Click);
           // 
           // lblresetTimes
           // 
           this.lblresetTimes.AutoSize = true;
           this.lblresetTimes.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.lblresetTimes.ForeColor = System.Drawing.Color.Red;
           this.lblresetTimes.Location = new System.Drawing.Point(793, 234);
           this.lblresetTimes.Name = "lblresetTimes";
           this.lblresetTimes.Size = new System.Drawing.Size(0, 33);
           this.lblresetTimes.TabIndex = 234;
           // 
           // btn_typeA
           // 
           this.btn_typeA.Location = new System.Drawing.Point(297, 568);
           this.btn_typeA.Name = "btn_typeA";
           this.btn_typeA.Size = new System.Drawing.Size(77, 20);
           this.btn_typeA.TabIndex = 237;
           this.btn_typeA.Text = "TypeA 检测";
           this.btn_typeA.UseVisualStyleBackColor = true;
           this.btn_typeA.Click += new System.EventHandler(this.Btn_typeA_Click);
           // 
           // WIFICAL
           // 
           this.WIFICAL.Location = new System.Drawing.Point(566, 112);
           this.WIFICAL.Name = "WIFICAL";
           this.WIFICAL.Size = new System.Drawing.Size(64, 21);
           this.WIFICAL.TabIndex = 238;
           this.WIFICAL.Text = "WIFI校准";
           this.WIFICAL.UseVisualStyleBackColor = true;
           this.WIFICAL.Click += new System.EventHandler(this.WIFICAL_Click);
           // 
           // txt_wifical
           // 
           this.txt_wifical.Location = new System.Drawing.Point(634, 112);
           this.txt_wifical.Name = "txt_wifical";
           this.txt_wifical.ReadOnly = true;
           this.txt_wifical.Size = new System.Drawing.Size(112, 21);
           this.txt_wifical.TabIndex = 239;
           // 
           // txt_esim2
           // 
           this.txt_esim2.Location = new System.Drawing.Point(380, 178);
           this.txt_esim2.Name = "txt_esim2";
           this.txt_esim2.ReadOnly = true;
           this.txt_esim2.Size = new System.Drawing.Size(180, 21);
           this.txt_esim2.TabIndex = 242;
           // 
           // txt_esim
           // 
           this.txt_esim.Location = new System.Drawing.Point(380, 156);
           this.txt_esim.Name = "txt_esim";
           this.txt_esim.ReadOnly = true;
           this.txt_esim.Size = new System.Drawing.Size(180, 21);
           this.txt_esim.TabIndex = 243;
           // 
           // btn_bt
           // 
           this.btn_bt.Location = new System.Drawing.Point(297, 612);
           this.btn_bt.Name = "btn_bt";
           this.btn_bt.Size = new System.Drawing.Size(77, 20);
           this.btn_bt.TabIndex = 229;
           this.btn_bt.Text = "蓝牙";
           this.btn_bt.UseVisualStyleBackColor = true;
           this.btn_bt.Click += new System.EventHandler(this.Btn_bt_Click);
           // 
           // btn_closeBT
           // 
           this.btn_closeBT.Location = new System.Drawing.Point(375, 612);
           this.btn_closeBT.Name = "btn_closeBT";
           this.btn_closeBT.Size = new System.Drawing.Size(77, 20);
           this.btn_closeBT.TabIndex = 229;
           this.btn_closeBT.Text = "关闭蓝牙";
           this.btn_closeBT.UseVisualStyleBackColor = true;
           this.btn_closeBT.Click += new System.EventHandler(this.Btn_closeBT_Click);
           // 
           // btnOpenWIFICAL
           // 
           this.btnOpenWIFICAL.Font = new System.Drawing.Font("宋体", 9F);
           this.btnOpenWIFICAL.Location = new System.Drawing.Point(382, 634);
           this.btnOpenWIFICAL.Name = "btnOpenWIFICAL";
           this.btnOpenWIFICAL.Size = new System.Drawing.Size(85, 20);
           this.btnOpenWIFICAL.TabIndex = 244;
           this.btnOpenWIFICAL.Text = "打开WIFI校准";
           this.btnOpenWIFICAL.UseVisualStyleBackColor = true;
           this.btnOpenWIFICAL.Click += new System.EventHandler(this.BtnOpenWIFICAL_Click);
           // 
           // btn_checkpower
           // 
           this.btn_checkpower.Location = new System.Drawing.Point(297, 546);
           this.btn_checkpower.Name = "btn_checkpower";
           this.btn_checkpower.Size = new System.Drawing.Size(77, 20);
           this.btn_checkpower.TabIndex = 245;
           this.btn_checkpower.Text = "电池检测";
           this.btn_checkpower.UseVisualStyleBackColor = true;
           this.btn_checkpower.Click += new System.EventHandler(this.Btn_checkpower_Click);
           // 
           // btnRead5GWIFI
           // 
           this.btnRead5GWIFI.Location = new System.Drawing.Point(297, 112);
           this.btnRead5GWIFI.Name = "btnRead5GWIFI";
           this.btnRead5GWIFI.Size = new System.Drawing.Size(80, 20);
           this.btnRead5GWIFI.TabIndex = 246;
           this.btnRead5GWIFI.Text = "读5GWIFI";
           this.btnRead5GWIFI.UseVisualStyleBackColor = true;
           this.btnRead5GWIFI.Click += new System.EventHandler(this.BtnRead5GWIFI_Click);
           // 
           // txt5GWIFI
           // 
           this.txt5GWIFI.Location = new System.Drawing.Point(380, 112);
           this.txt5GWIFI.Name = "txt5GWIFI";
           this.txt5GWIFI.ReadOnly = true;
           this.txt5GWIFI.Size = new System.Drawing.Size(180, 21);
           this.txt5GWIFI.TabIndex = 247;
           // 
           // txt_esim3
           // 
           this.txt_esim3.Location = new System.Drawing.Point(380, 200);
           this.txt_esim3.Name = "txt_esim3";
           this.txt_esim3.ReadOnly = true;
           this.txt_esim3.Size = new System.Drawing.Size(180, 21);
           this.txt_esim3.TabIndex = 249;
           // 
           // btn_esim3
           // 
           this.btn_esim3.Location = new System.Drawing.Point(297, 200);
           this.btn_esim3.Name = "btn_esim3";
           this.btn_esim3.Size = new System.Drawing.Size(80, 20);
           this.btn_esim3.TabIndex = 248;
           this.btn_esim3.Text = "esim3";
           this.btn_esim3.UseVisualStyleBackColor = true;
           this.btn_esim3.Click += new System.EventHandler(this.Btn_esim3_Click);
           // 
           // cbx_scanCom
           // 
           this.cbx_scanCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cbx_scanCom.FormattingEnabled = true;
           this.cbx_scanCom.Location = new System.Drawing.Point(776, 201);
           this.cbx_scanCom.Name = "cbx_scanCom";
           this.cbx_scanCom.Size = new System.Drawing.Size(80, 20);
           this.cbx_scanCom.TabIndex = 250;
           // 
           // label1
           // 
           this.label1.AutoSize = true;
           this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.label1.Location = new System.Drawing.Point(772, 172);
           this.label1.Name = "label1";
           this.label1.Size = new System.Drawing.Size(42, 14);
           this.label1.TabIndex = 252;
           this.label1.Text = "抽检:";
           // 
           // pictureBox_sc
           // 
           this.pictureBox_sc.Location = new System.Drawing.Point(820, 160);
           this.pictureBox_sc.Name = "pictureBox_sc";
           this.pictureBox_sc.Size = new System.Drawing.Size(38, 35);
           this.pictureBox_sc.TabIndex = 251;
           this.pictureBox_sc.TabStop = false;
           // 
           // BtnNetworkTest1803
           // 
           this.BtnNetworkTest1803.Location = new System.Drawing.Point(297, 634);
           this.BtnNetworkTest1803.Name = "BtnNetworkTest1803";
           this.BtnNetworkTest1803.Size = new System.Drawing.Size(85, 20);
           this.BtnNetworkTest1803.TabIndex = 253;
           this.BtnNetworkTest1803.Text = "1803网口检测";
           this.BtnNetworkTest1803.UseVisualStyleBackColor = true;
           this.BtnNetworkTest1803.Click += new System.EventHandler(this.BtnNetworkTest1803_Click);
           // 
           // label5
           // 
           this.label5.AutoSize = true;
           this.label5.Location = new System.Drawing.Point(113, 599);
           this.label5.Name = "label5";
           this.label5.Size = new System.Drawing.Size(35, 12);
           this.label5.TabIndex = 207;
           this.label5.Text = "Gate:";
           // 
           // BtnReadBrLanIP
           // 
           this.BtnReadBrLanIP.Location = new System.Drawing.Point(194, 178);
           this.BtnReadBrLanIP.Name = "BtnReadBrLanIP";
           this.BtnReadBrLanIP.Size = new System.Drawing.Size(94, 20);
           this.BtnReadBrLanIP.TabIndex = 254;
           this.BtnReadBrLanIP.Text = "读br-lan ip";
           this.BtnReadBrLanIP.UseVisualStyleBackColor = true;
           this.BtnReadBrLanIP.Click += new System.EventHandler(this.BtnReadBrLanIP_Click);
           // 
           // txtBrlanIP
           // 
           this.txtBrlanIP.Location = new System.Drawing.Point(10, 178);
           this.txtBrlanIP.Name = "txtBrlanIP";
           this.txtBrlanIP.ReadOnly = true;
           this.txtBrlanIP.Size = new System.Drawing.Size(180, 21);
           this.txtBrlanIP.TabIndex = 255;
           // 
           // txtRNR
           // 
           this.txtRNR.Location = new System.Drawing.Point(160, 551);
           this.txtRNR.Name = "txtRNR";
           this.txtRNR.ReadOnly = true;
           this.txtRNR.Size = new System.Drawing.Size(30, 21);
           this.txtRNR.TabIndex = 257;
           // 
           // label2
           // 
           this.label2.AutoSize = true;
           this.label2.Location = new System.Drawing.Point(152, 556);
           this.label2.Name = "label2";
           this.label2.Size = new System.Drawing.Size(11, 12);
           this.label2.TabIndex = 256;
           this.label2.Text = "N";
           // 
           // txtNal
           // 
           this.txtNal.Location = new System.Drawing.Point(634, 134);
           this.txtNal.Name = "txtNal";
           this.txtNal.ReadOnly = true;
           this.txtNal.Size = new System.Drawing.Size(112, 21);
           this.txtNal.TabIndex = 259;
           // 
           // BtnNal
           // 
           this.BtnNal.Location = new System.Drawing.Point(566, 134);
           this.BtnNal.Name = "BtnNal";
           this.BtnNal.Size = new System.Drawing.Size(64, 21);
           this.BtnNal.TabIndex = 258;
           this.BtnNal.Text = "入网标";
           this.BtnNal.UseVisualStyleBackColor = true;
           this.BtnNal.Click += new System.EventHandler(this.BtnNal_Click);
           // 
           // txtDeviceModel
           // 
           this.txtDeviceModel.Location = new System.Drawing.Point(634, 156);
           this.txtDeviceModel.Name = "txtDeviceModel";
           this.txtDeviceModel.ReadOnly = true;
           this.txtDeviceModel.Size = new System.Drawing.Size(112, 21);
           this.txtDeviceModel.TabIndex = 261;
           // 
           // BtnDeviceModel
           // 
           this.BtnDeviceModel.Location = new System.Drawing.Point(566, 156);
           this.BtnDeviceModel.Name = "BtnDeviceModel";
           this.BtnDeviceModel.Size = new System.Drawing.Size(64, 21);
           this.BtnDeviceModel.TabIndex = 260;
           this.BtnDeviceModel.Text = "设备型号";
           this.BtnDeviceModel.UseVisualStyleBackColor = true;
           this.BtnDeviceModel.Click += new System.EventHandler(this.BtnDeviceModel_Click);
           // 
           // txtCustomer
           // 
           this.txtCustomer.Location = new System.Drawing.Point(634, 178);
           this.txtCustomer.Name = "txtCustomer";
           this.txtCustomer.ReadOnly = true;
           this.txtCustomer.Size = new System.Drawing.Size(112, 21);
           this.txtCustomer.TabIndex = 263;
           // 
           // BtnCustomer
           // 
           this.BtnCustomer.Location = new System.Drawing.Point(566, 178);
           this.BtnCustomer.Name = "BtnCustomer";
           this.BtnCustomer.Size = new System.Drawing.Size(64, 21);
           this.BtnCustomer.TabIndex = 262;
           this.BtnCustomer.Text = "客户代码";
           this.BtnCustomer.UseVisualStyleBackColor = true;
           this.BtnCustomer.Click += new System.EventHandler(this.BtnCustomer_Click);
           // 
           // txtShortCode
           // 
           this.txtShortCode.Location = new System.Drawing.Point(634, 200);
           this.txtShortCode.Name = "txtShortCode";
           this.txtShortCode.ReadOnly = true;
           this.txtShortCode.Size = new System.Drawing.Size(112, 21);
           this.txtShortCode.TabIndex = 265;
           // 
           // BtnShortCode
           // 
           this.BtnShortCode.Location = new System.Drawing.Point(566, 200);
           this.BtnShortCode.Name = "BtnShortCode";
           this.BtnShortCode.Size = new System.Drawing.Size(64, 21);
           this.BtnShortCode.TabIndex = 264;
           this.BtnShortCode.Text = "设备号";
           this.BtnShortCode.UseVisualStyleBackColor = true;
           this.BtnShortCode.Click += new System.EventHandler(this.BtnShortCode_Click);
           // 
           // btnCheckADC
           // 
           this.btnCheckADC.Location = new System.Drawing.Point(452, 612);
           this.btnCheckADC.Name = "btnCheckADC";
           this.btnCheckADC.Size = new System.Drawing.Size(77, 20);
           this.btnCheckADC.TabIndex = 266;
           this.btnCheckADC.Text = "ADC校准";
           this.btnCheckADC.UseVisualStyleBackColor = true;
           this.btnCheckADC.Click += new System.EventHandler(this.BtnCheckADC_Click);
           // 
           // FrmMain
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.BackColor = System.Drawing.Color.White;
           this.ClientSize = new System.Drawing.Size(870, 681);
           this.Controls.Add(this.btnCheckADC);
           this.Controls.Add(this.txtShortCode);
           this.Controls.Add(this.BtnShortCode);
           this.Controls.Add(this.txtCustomer);
           this.Controls.Add(this.BtnCustomer);
           this.Controls.Add(this.txtDeviceModel);
           this.Controls.Add(this.BtnDeviceModel);
           this.Controls.Add(this.txtNal);
           this.Controls.Add(this.BtnNal);
           this.Controls.Add(this.txtRNR);
           this.Controls.Add(this.txtBrlanIP);
           this.Controls.Add(this.BtnReadBrLanIP);
           this.Controls.Add(this.BtnNetworkTest1803);
           this.Controls.Add(this.label1);
           this.Controls.Add(this.pictureBox_sc);
           this.Controls.Add(this.cbx_scanCom);
           this.Controls.Add(this.txt_esim3);
           this.Controls.Add(this.btn_esim3);
           this.Controls.Add(this.txt5GWIFI);
           this.Controls.Add(this.btnRead5GWIFI);
           this.Controls.Add(this.btn_checkpower);
           this.Controls.Add(this.btnOpenWIFICAL);
           this.Controls.Add(this.txt_esim);
           this.Controls.Add(this.txt_esim2);
           this.Controls.Add(this.txt_wifical);
           this.Controls.Add(this.WIFICAL);
           this.Controls.Add(this.btn_typeA);
           this.Controls.Add(this.lblresetTimes);
           this.Controls.Add(this.txtVirtualID);
           this.Controls.Add(this.txtChipID);
           this.Controls.Add(this.btnVCardID);
           this.Controls.Add(this.btn_closeBT);
           this.Controls.Add(this.btn_bt);
           this.Controls.Add(this.btnReadChipID);
           this.Controls.Add(this.btn_esim2);
           this.Controls.Add(this.btn_esim);
           this.Controls.Add(this.btnReadAPVer);
           this.Controls.Add(this.txtAPVer);
           this.Controls.Add(this.btnReadVerInternal);
           this.Controls.Add(this.textBox_readverTimeOwn);
           this.Controls.Add(this.textBox_readverOwn);
           this.Controls.Add(this.button_readapverOwn);
           this.Controls.Add(this.textBox_readapverOwn);
           this.Controls.Add(this.textBox_readapverTimeOwn);
           this.Controls.Add(this.textBox_readapverTime);
           this.Controls.Add(this.btnUART2);
           this.Controls.Add(this.tim);
           this.Controls.Add(this.btnUART1);
           this.Controls.Add(this.btncheckUSB);
           this.Controls.Add(this.btnSDIO3);
           this.Controls.Add(this.txtCurrent);
           this.Controls.Add(this.btnChargeCurrent);
           this.Controls.Add(this.txtGate);
           this.Controls.Add(this.label5);
           this.Controls.Add(this.txtChargeCurrnetResult);
           this.Controls.Add(this.btnCloseSSH);
           this.Controls.Add(this.btnCheckSSH);
           this.Controls.Add(this.btnOpenSSH);
           this.Controls.Add(this.txtResult);
           this.Controls.Add(this.btnWindowsUSB);
           this.Controls.Add(this.btnLinuxUSB);
           this.Controls.Add(this.btnReadUSB);
           this.Controls.Add(this.lblScan);
           this.Controls.Add(this.lblTimes);
           this.Controls.Add(this.txt_Onekey);
           this.Controls.Add(this.lblOnekeyResult);
           this.Controls.Add(this.lvwOneKey);
           this.Controls.Add(this.btnR_Mode);
           this.Controls.Add(this.btnReadRSSI);
           this.Controls.Add(this.btnR_CalBanks);
           this.Controls.Add(this.btnretest);
           this.Controls.Add(this.btnReadLockPn);
           this.Controls.Add(this.btnCheckATE);
           this.Controls.Add(this.btnNonCalBanks);
           this.Controls.Add(this.btnUnLockPn);
           this.Controls.Add(this.btnCloseATE);
           this.Controls.Add(this.btnLockPn);
           this.Controls.Add(this.btnCalBanks);
           this.Controls.Add(this.btnOpenATE);
           this.Controls.Add(this.btnReset);
           this.Controls.Add(this.btnRestart);
           this.Controls.Add(this.btnNonProduction);
           this.Controls.Add(this.btnProduction);
           this.Controls.Add(this.btnOnekey);
           this.Controls.Add(this.btnRead5GWIFIKEY);
           this.Controls.Add(this.txt5GWIFIKEY);
           this.Controls.Add(this.btnRead5GWIFIStrength);
           this.Controls.Add(this.btnRead5GSSID);
           this.Controls.Add(this.btnRead5GWIFIMAC);
           this.Controls.Add(this.txt5GSSID);
           this.Controls.Add(this.txt5GWifiStrength);
           this.Controls.Add(this.txt5GSSIDName);
           this.Controls.Add(this.txt5GWIFIholdvalue);
           this.Controls.Add(this.txt5GWIFIMAC);
           this.Controls.Add(this.txtScan);
           this.Controls.Add(this.txtRF4G);
           this.Controls.Add(this.txtRF3G);
           this.Controls.Add(this.txtRF2G);
           this.Controls.Add(this.txtRFW);
           this.Controls.Add(this.txtRFL);
           this.Controls.Add(this.txtRFT);
           this.Controls.Add(this.txtRFG);
           this.Controls.Add(this.label27);
           this.Controls.Add(this.label30);
           this.Controls.Add(this.label26);
           this.Controls.Add(this.label29);
           this.Controls.Add(this.label25);
           this.Controls.Add(this.label28);
           this.Controls.Add(this.label24);
           this.Controls.Add(this.btnRSSICheck);
           this.Controls.Add(this.btnRFCheck);
           this.Controls.Add(this.btnexitkeytest);
           this.Controls.Add(this.btnkeytest);
           this.Controls.Add(this.txtkeytest);
           this.Controls.Add(this.btnOledFail);
           this.Controls.Add(this.btnOledPass);
           this.Controls.Add(this.btnOledOff);
           this.Controls.Add(this.btnOledOn);
           this.Controls.Add(this.txtOledLcd);
           this.Controls.Add(this.btnLedFail);
           this.Controls.Add(this.btnLedPass);
           this.Controls.Add(this.btnLedOff);
           this.Controls.Add(this.btnLedOn);
           this.Controls.Add(this.txtLed);
           this.Controls.Add(this.pBox);
           this.Controls.Add(this.picture_netstate);
           this.Controls.Add(this.lblSsh);
           this.Controls.Add(this.lblnetworking);
           this.Controls.Add(this.pictureBox_joint);
           this.Controls.Add(this.pictureBox_com);
           this.Controls.Add(this.lblserialPort);
           this.Controls.Add(this.StatusLabelMsg);
           this.Controls.Add(this.menuStrips);
           this.Controls.Add(this.txtSSIDNAME);
           this.Controls.Add(this.txtWIFIholdvalue);
           this.Controls.Add(this.txtWIFIStrenth);
           this.Controls.Add(this.txtCharger);
           this.Controls.Add(this.txtICCID);
           this.Controls.Add(this.txtWIFI);
           this.Controls.Add(this.txtSD);
           this.Controls.Add(this.txtSIM);
           this.Controls.Add(this.txtBANKS);
           this.Controls.Add(this.txtBANDLte);
           this.Controls.Add(this.txtBAND);
           this.Controls.Add(this.txtWIFIKEY);
           this.Controls.Add(this.txtSSID);
           this.Controls.Add(this.txtWIFIMAC);
           this.Controls.Add(this.txtPCBASN);
           this.Controls.Add(this.txtSN);
           this.Controls.Add(this.btnReadWIFIStrenth);
           this.Controls.Add(this.txtIMEI);
           this.Controls.Add(this.btnReadSD);
           this.Controls.Add(this.btnCharge);
           this.Controls.Add(this.btnReadICCID);
           this.Controls.Add(this.btnReadWIFI);
           this.Controls.Add(this.txtCPVerTime);
           this.Controls.Add(this.btnReadSIM);
           this.Controls.Add(this.btnReadBandLte);
           this.Controls.Add(this.btnReadBANKS);
           this.Controls.Add(this.btnReadBAND);
           this.Controls.Add(this.btnReadWIFIKEY);
           this.Controls.Add(this.btnReadSSID);
           this.Controls.Add(this.btnReadWIFIMAC);
           this.Controls.Add(this.btnReadPCBASN);
           this.Controls.Add(this.btnReadSN);
           this.Controls.Add(this.btnReadIMEI);
           this.Controls.Add(this.btnReadCPVer);
           this.Controls.Add(this.txtCPVer);
           this.Controls.Add(this.pBox_onekey);
           this.Controls.Add(this.lvwMsg);
           this.Controls.Add(this.label2);
           this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
           this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
           this.KeyPreview = true;
           this.Name = "FrmMain";
           this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
           this.Text = "全平台功能测试工具";
           this.Activated += new System.EventHandler(this.FrmMain_Activated);
           this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
           this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
           this.Load += new System.EventHandler(this.FrmMain_Load);
           this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
           this.StatusLabelMsg.ResumeLayout(false);
           this.StatusLabelMsg.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pBox)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.picture_netstate)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox_joint)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox_com)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.pBox_onekey)).EndInit();
           this.menuStrips.ResumeLayout(false);
           this.menuStrips.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sc)).EndInit();
           this.ResumeLayout(false);
           this.PerformLayout();

        }

    }
}
