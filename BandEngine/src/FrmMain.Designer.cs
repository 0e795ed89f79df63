using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Windows.Forms;
using Notion.ProductionTools;

namespace BandEngine
{
    public partial class FrmMain : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.lblserialPort = new System.Windows.Forms.Label();
            this.gbxMode = new System.Windows.Forms.GroupBox();
            this.rbtnGSMUTMS1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.rbtnTRIP3 = new System.Windows.Forms.RadioButton();
            this.rbtnGSMLTE1 = new System.Windows.Forms.RadioButton();
            this.rbtnUTMSLTE2 = new System.Windows.Forms.RadioButton();
            this.rbtnTRIP2 = new System.Windows.Forms.RadioButton();
            this.rbtnTRIP1 = new System.Windows.Forms.RadioButton();
            this.rbtnUTMSLTE1 = new System.Windows.Forms.RadioButton();
            this.rbtnUTMSLTE0 = new System.Windows.Forms.RadioButton();
            this.rbtnGSMLTE0 = new System.Windows.Forms.RadioButton();
            this.rbtnTRIP0 = new System.Windows.Forms.RadioButton();
            this.rbtnLTE = new System.Windows.Forms.RadioButton();
            this.rbtnGSMLTE2 = new System.Windows.Forms.RadioButton();
            this.rbtnGSMUTMS0 = new System.Windows.Forms.RadioButton();
            this.rbtnGSMUTMS2 = new System.Windows.Forms.RadioButton();
            this.rbtnUTMS = new System.Windows.Forms.RadioButton();
            this.rbtnGSM = new System.Windows.Forms.RadioButton();
            this.btnRead = new System.Windows.Forms.Button();
            this.txtReadBand = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.txtWriteBand = new System.Windows.Forms.TextBox();
            this.gbxGSM = new System.Windows.Forms.GroupBox();
            this.chkEGSM900 = new System.Windows.Forms.CheckBox();
            this.chkPGSM900 = new System.Windows.Forms.CheckBox();
            this.chkDCSGSM1800 = new System.Windows.Forms.CheckBox();
            this.chkGSM450 = new System.Windows.Forms.CheckBox();
            this.chkPCSGSM1900 = new System.Windows.Forms.CheckBox();
            this.chkGSM480 = new System.Windows.Forms.CheckBox();
            this.chkGSM850 = new System.Windows.Forms.CheckBox();
            this.gbxUMTS = new System.Windows.Forms.GroupBox();
            this.chkUBand9 = new System.Windows.Forms.CheckBox();
            this.chkUBand8 = new System.Windows.Forms.CheckBox();
            this.chkUBand6 = new System.Windows.Forms.CheckBox();
            this.chkUBand5 = new System.Windows.Forms.CheckBox();
            this.chkUBand7 = new System.Windows.Forms.CheckBox();
            this.chkUBand3 = new System.Windows.Forms.CheckBox();
            this.chkUBand4 = new System.Windows.Forms.CheckBox();
            this.chkUBand2 = new System.Windows.Forms.CheckBox();
            this.chkUBand1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkBand41 = new System.Windows.Forms.CheckBox();
            this.chkBand36 = new System.Windows.Forms.CheckBox();
            this.chkBand40 = new System.Windows.Forms.CheckBox();
            this.chkBand43 = new System.Windows.Forms.CheckBox();
            this.chkBand35 = new System.Windows.Forms.CheckBox();
            this.chkBand37 = new System.Windows.Forms.CheckBox();
            this.chkBand42 = new System.Windows.Forms.CheckBox();
            this.chkBand39 = new System.Windows.Forms.CheckBox();
            this.chkBand38 = new System.Windows.Forms.CheckBox();
            this.chkBand34 = new System.Windows.Forms.CheckBox();
            this.chkBand33 = new System.Windows.Forms.CheckBox();
            this.gbxLTEBANDL = new System.Windows.Forms.GroupBox();
            this.chkBand32 = new System.Windows.Forms.CheckBox();
            this.chkBand28 = new System.Windows.Forms.CheckBox();
            this.chkBand24 = new System.Windows.Forms.CheckBox();
            this.chkBand20 = new System.Windows.Forms.CheckBox();
            this.chkBand16 = new System.Windows.Forms.CheckBox();
            this.chkBand12 = new System.Windows.Forms.CheckBox();
            this.chkBand8 = new System.Windows.Forms.CheckBox();
            this.chkBand4 = new System.Windows.Forms.CheckBox();
            this.chkBand31 = new System.Windows.Forms.CheckBox();
            this.chkBand30 = new System.Windows.Forms.CheckBox();
            this.chkBand27 = new System.Windows.Forms.CheckBox();
            this.chkBand26 = new System.Windows.Forms.CheckBox();
            this.chkBand23 = new System.Windows.Forms.CheckBox();
            this.chkBand22 = new System.Windows.Forms.CheckBox();
            this.chkBand19 = new System.Windows.Forms.CheckBox();
            this.chkBand18 = new System.Windows.Forms.CheckBox();
            this.chkBand15 = new System.Windows.Forms.CheckBox();
            this.chkBand29 = new System.Windows.Forms.CheckBox();
            this.chkBand14 = new System.Windows.Forms.CheckBox();
            this.chkBand25 = new System.Windows.Forms.CheckBox();
            this.chkBand11 = new System.Windows.Forms.CheckBox();
            this.chkBand21 = new System.Windows.Forms.CheckBox();
            this.chkBand10 = new System.Windows.Forms.CheckBox();
            this.chkBand17 = new System.Windows.Forms.CheckBox();
            this.chkBand7 = new System.Windows.Forms.CheckBox();
            this.chkBand13 = new System.Windows.Forms.CheckBox();
            this.chkBand6 = new System.Windows.Forms.CheckBox();
            this.chkBand9 = new System.Windows.Forms.CheckBox();
            this.chkBand3 = new System.Windows.Forms.CheckBox();
            this.chkBand5 = new System.Windows.Forms.CheckBox();
            this.chkBand2 = new System.Windows.Forms.CheckBox();
            this.chkBand1 = new System.Windows.Forms.CheckBox();
            this.gbxroamingConfig = new System.Windows.Forms.GroupBox();
            this.rbtnroaNoChange = new System.Windows.Forms.RadioButton();
            this.rbtnSupport = new System.Windows.Forms.RadioButton();
            this.rbtnNotSupport = new System.Windows.Forms.RadioButton();
            this.gbxsrv = new System.Windows.Forms.GroupBox();
            this.rbtnCSPS = new System.Windows.Forms.RadioButton();
            this.rbtnsrvNoChange = new System.Windows.Forms.RadioButton();
            this.rbtnANY = new System.Windows.Forms.RadioButton();
            this.rbtnPSonly = new System.Windows.Forms.RadioButton();
            this.rbtnCSonly = new System.Windows.Forms.RadioButton();
            this.gbxFlag = new System.Windows.Forms.GroupBox();
            this.rbtnFDDLTE = new System.Windows.Forms.RadioButton();
            this.rbtnTDLTE = new System.Windows.Forms.RadioButton();
            this.rbtnDefault = new System.Windows.Forms.RadioButton();
            this.menuStrips = new System.Windows.Forms.MenuStrip();
            this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.lvwMsg = new System.Windows.Forms.ListView();
            this.pBox = new System.Windows.Forms.PictureBox();
            this.pictureBox_com = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtType = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.gbxltebandext = new System.Windows.Forms.GroupBox();
            this.chkBand72 = new System.Windows.Forms.CheckBox();
            this.chkBand68 = new System.Windows.Forms.CheckBox();
            this.chkBand71 = new System.Windows.Forms.CheckBox();
            this.chkBand70 = new System.Windows.Forms.CheckBox();
            this.chkBand67 = new System.Windows.Forms.CheckBox();
            this.chkBand73 = new System.Windows.Forms.CheckBox();
            this.chkBand69 = new System.Windows.Forms.CheckBox();
            this.chkBand66 = new System.Windows.Forms.CheckBox();
            this.chkBand65 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkFR13Band1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkFR12Band20 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band19 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band18 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band17 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band16 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band15 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band14 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band13 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band12 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band11 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band10 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band9 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band8 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band7 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band6 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band5 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band4 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band3 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band2 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band1 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkFR11Band9 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band8 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band7 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band6 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band5 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band4 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band3 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band2 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band1 = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkFR10Band26 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band25 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band28 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band27 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band22 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band21 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band24 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band23 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band18 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band17 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band20 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band19 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band16 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band15 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band14 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band13 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band8 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band7 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band12 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band11 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band10 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band9 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band6 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band5 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band4 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band3 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band2 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band1 = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkFR2Band5 = new System.Windows.Forms.CheckBox();
            this.chkFR2Band4 = new System.Windows.Forms.CheckBox();
            this.chkFR2Band3 = new System.Windows.Forms.CheckBox();
            this.chkFR2Band2 = new System.Windows.Forms.CheckBox();
            this.chkFR2Band1 = new System.Windows.Forms.CheckBox();
            this.Combox_Mode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkFR10Band30 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band29 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band32 = new System.Windows.Forms.CheckBox();
            this.chkFR10Band31 = new System.Windows.Forms.CheckBox();
            this.chkFR2Band6 = new System.Windows.Forms.CheckBox();
            this.chkFR2Band7 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band24 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band23 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band22 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band21 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band32 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band31 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band30 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band29 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band28 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band27 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band26 = new System.Windows.Forms.CheckBox();
            this.chkFR12Band25 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band16 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band15 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band14 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band13 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band12 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band11 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band10 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band32 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band31 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band30 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band29 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band28 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band27 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band26 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band25 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band24 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band23 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band22 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band21 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band20 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band19 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band18 = new System.Windows.Forms.CheckBox();
            this.chkFR11Band17 = new System.Windows.Forms.CheckBox();
            this.chkFR13Band6 = new System.Windows.Forms.CheckBox();
            this.chkFR13Band5 = new System.Windows.Forms.CheckBox();
            this.chkFR13Band4 = new System.Windows.Forms.CheckBox();
            this.chkFR13Band3 = new System.Windows.Forms.CheckBox();
            this.chkFR13Band2 = new System.Windows.Forms.CheckBox();
            this.gbxMode.SuspendLayout();
            this.gbxGSM.SuspendLayout();
            this.gbxUMTS.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbxLTEBANDL.SuspendLayout();
            this.gbxroamingConfig.SuspendLayout();
            this.gbxsrv.SuspendLayout();
            this.gbxFlag.SuspendLayout();
            this.menuStrips.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_com)).BeginInit();
            this.gbxltebandext.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblserialPort
            // 
            this.lblserialPort.AutoSize = true;
            this.lblserialPort.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblserialPort.Location = new System.Drawing.Point(1130, 42);
            this.lblserialPort.Name = "lblserialPort";
            this.lblserialPort.Size = new System.Drawing.Size(42, 14);
            this.lblserialPort.TabIndex = 117;
            this.lblserialPort.Text = "串口:";
            // 
            // gbxMode
            // 
            this.gbxMode.Controls.Add(this.rbtnGSMUTMS1);
            this.gbxMode.Controls.Add(this.label2);
            this.gbxMode.Controls.Add(this.rbtnTRIP3);
            this.gbxMode.Controls.Add(this.rbtnGSMLTE1);
            this.gbxMode.Controls.Add(this.rbtnUTMSLTE2);
            this.gbxMode.Controls.Add(this.rbtnTRIP2);
            this.gbxMode.Controls.Add(this.rbtnTRIP1);
            this.gbxMode.Controls.Add(this.rbtnUTMSLTE1);
            this.gbxMode.Controls.Add(this.rbtnUTMSLTE0);
            this.gbxMode.Controls.Add(this.rbtnGSMLTE0);
            this.gbxMode.Controls.Add(this.rbtnTRIP0);
            this.gbxMode.Controls.Add(this.rbtnLTE);
            this.gbxMode.Controls.Add(this.rbtnGSMLTE2);
            this.gbxMode.Controls.Add(this.rbtnGSMUTMS0);
            this.gbxMode.Controls.Add(this.rbtnGSMUTMS2);
            this.gbxMode.Controls.Add(this.rbtnUTMS);
            this.gbxMode.Controls.Add(this.rbtnGSM);
            this.gbxMode.ForeColor = System.Drawing.Color.Black;
            this.gbxMode.Location = new System.Drawing.Point(6, 80);
            this.gbxMode.Name = "gbxMode";
            this.gbxMode.Size = new System.Drawing.Size(740, 112);
            this.gbxMode.TabIndex = 121;
            this.gbxMode.TabStop = false;
            this.gbxMode.Text = "Mode";
            // 
            // rbtnGSMUTMS1
            // 
            this.rbtnGSMUTMS1.AutoSize = true;
            this.rbtnGSMUTMS1.Location = new System.Drawing.Point(560, 16);
            this.rbtnGSMUTMS1.Name = "rbtnGSMUTMS1";
            this.rbtnGSMUTMS1.Size = new System.Drawing.Size(172, 18);
            this.rbtnGSMUTMS1.TabIndex = 0;
            this.rbtnGSMUTMS1.Text = "GSM And UMTS (GSM)[3]";
            this.rbtnGSMUTMS1.UseVisualStyleBackColor = true;
            this.rbtnGSMUTMS1.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(51, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "说明：（优先值）[mode]";
            // 
            // rbtnTRIP3
            // 
            this.rbtnTRIP3.AutoSize = true;
            this.rbtnTRIP3.Location = new System.Drawing.Point(560, 88);
            this.rbtnTRIP3.Name = "rbtnTRIP3";
            this.rbtnTRIP3.Size = new System.Drawing.Size(172, 18);
            this.rbtnTRIP3.TabIndex = 0;
            this.rbtnTRIP3.Text = "GSM,UMTS,LTE(LTE)[15]";
            this.rbtnTRIP3.UseVisualStyleBackColor = true;
            this.rbtnTRIP3.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnGSMLTE1
            // 
            this.rbtnGSMLTE1.AutoSize = true;
            this.rbtnGSMLTE1.Location = new System.Drawing.Point(560, 40);
            this.rbtnGSMLTE1.Name = "rbtnGSMLTE1";
            this.rbtnGSMLTE1.Size = new System.Drawing.Size(158, 18);
            this.rbtnGSMLTE1.TabIndex = 0;
            this.rbtnGSMLTE1.Text = "GSM And LTE(GSM)[7]";
            this.rbtnGSMLTE1.UseVisualStyleBackColor = true;
            this.rbtnGSMLTE1.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnUTMSLTE2
            // 
            this.rbtnUTMSLTE2.AutoSize = true;
            this.rbtnUTMSLTE2.Location = new System.Drawing.Point(560, 64);
            this.rbtnUTMSLTE2.Name = "rbtnUTMSLTE2";
            this.rbtnUTMSLTE2.Size = new System.Drawing.Size(172, 18);
            this.rbtnUTMSLTE2.TabIndex = 0;
            this.rbtnUTMSLTE2.Text = "UTMS And LTE(LTE)[11]";
            this.rbtnUTMSLTE2.UseVisualStyleBackColor = true;
            this.rbtnUTMSLTE2.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnTRIP2
            // 
            this.rbtnTRIP2.AutoSize = true;
            this.rbtnTRIP2.Location = new System.Drawing.Point(365, 88);
            this.rbtnTRIP2.Name = "rbtnTRIP2";
            this.rbtnTRIP2.Size = new System.Drawing.Size(179, 18);
            this.rbtnTRIP2.TabIndex = 0;
            this.rbtnTRIP2.Text = "GSM,UMTS,LTE(UMTS)[14]";
            this.rbtnTRIP2.UseVisualStyleBackColor = true;
            this.rbtnTRIP2.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnTRIP1
            // 
            this.rbtnTRIP1.AutoSize = true;
            this.rbtnTRIP1.Location = new System.Drawing.Point(190, 88);
            this.rbtnTRIP1.Name = "rbtnTRIP1";
            this.rbtnTRIP1.Size = new System.Drawing.Size(172, 18);
            this.rbtnTRIP1.TabIndex = 0;
            this.rbtnTRIP1.Text = "GSM,UMTS,LTE(GSM)[13]";
            this.rbtnTRIP1.UseVisualStyleBackColor = true;
            this.rbtnTRIP1.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnUTMSLTE1
            // 
            this.rbtnUTMSLTE1.AutoSize = true;
            this.rbtnUTMSLTE1.Location = new System.Drawing.Point(365, 64);
            this.rbtnUTMSLTE1.Name = "rbtnUTMSLTE1";
            this.rbtnUTMSLTE1.Size = new System.Drawing.Size(179, 18);
            this.rbtnUTMSLTE1.TabIndex = 0;
            this.rbtnUTMSLTE1.Text = "UMTS And LTE(UMTS)[10]";
            this.rbtnUTMSLTE1.UseVisualStyleBackColor = true;
            this.rbtnUTMSLTE1.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnUTMSLTE0
            // 
            this.rbtnUTMSLTE0.AutoSize = true;
            this.rbtnUTMSLTE0.Location = new System.Drawing.Point(190, 64);
            this.rbtnUTMSLTE0.Name = "rbtnUTMSLTE0";
            this.rbtnUTMSLTE0.Size = new System.Drawing.Size(172, 18);
            this.rbtnUTMSLTE0.TabIndex = 0;
            this.rbtnUTMSLTE0.Text = "UMTS And LTE(Auto)[9]";
            this.rbtnUTMSLTE0.UseVisualStyleBackColor = true;
            this.rbtnUTMSLTE0.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnGSMLTE0
            // 
            this.rbtnGSMLTE0.AutoSize = true;
            this.rbtnGSMLTE0.Location = new System.Drawing.Point(365, 40);
            this.rbtnGSMLTE0.Name = "rbtnGSMLTE0";
            this.rbtnGSMLTE0.Size = new System.Drawing.Size(165, 18);
            this.rbtnGSMLTE0.TabIndex = 0;
            this.rbtnGSMLTE0.Text = "GSM And LTE(Auto)[6]";
            this.rbtnGSMLTE0.UseVisualStyleBackColor = true;
            this.rbtnGSMLTE0.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnTRIP0
            // 
            this.rbtnTRIP0.AutoSize = true;
            this.rbtnTRIP0.Location = new System.Drawing.Point(8, 88);
            this.rbtnTRIP0.Name = "rbtnTRIP0";
            this.rbtnTRIP0.Size = new System.Drawing.Size(179, 18);
            this.rbtnTRIP0.TabIndex = 0;
            this.rbtnTRIP0.Text = "GSM,UMTS,LTE(auto)[12]";
            this.rbtnTRIP0.UseVisualStyleBackColor = true;
            this.rbtnTRIP0.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnLTE
            // 
            this.rbtnLTE.AutoSize = true;
            this.rbtnLTE.Location = new System.Drawing.Point(190, 40);
            this.rbtnLTE.Name = "rbtnLTE";
            this.rbtnLTE.Size = new System.Drawing.Size(102, 18);
            this.rbtnLTE.TabIndex = 0;
            this.rbtnLTE.Text = "LTE only[5]";
            this.rbtnLTE.UseVisualStyleBackColor = true;
            this.rbtnLTE.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnGSMLTE2
            // 
            this.rbtnGSMLTE2.AutoSize = true;
            this.rbtnGSMLTE2.Location = new System.Drawing.Point(8, 64);
            this.rbtnGSMLTE2.Name = "rbtnGSMLTE2";
            this.rbtnGSMLTE2.Size = new System.Drawing.Size(158, 18);
            this.rbtnGSMLTE2.TabIndex = 0;
            this.rbtnGSMLTE2.Text = "GSM And LTE(LTE)[8]";
            this.rbtnGSMLTE2.UseVisualStyleBackColor = true;
            this.rbtnGSMLTE2.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnGSMUTMS0
            // 
            this.rbtnGSMUTMS0.AutoSize = true;
            this.rbtnGSMUTMS0.Location = new System.Drawing.Point(365, 16);
            this.rbtnGSMUTMS0.Name = "rbtnGSMUTMS0";
            this.rbtnGSMUTMS0.Size = new System.Drawing.Size(186, 18);
            this.rbtnGSMUTMS0.TabIndex = 0;
            this.rbtnGSMUTMS0.Text = "GSM And UTMS（Auto）[2]";
            this.rbtnGSMUTMS0.UseVisualStyleBackColor = true;
            this.rbtnGSMUTMS0.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnGSMUTMS2
            // 
            this.rbtnGSMUTMS2.AutoSize = true;
            this.rbtnGSMUTMS2.Location = new System.Drawing.Point(8, 40);
            this.rbtnGSMUTMS2.Name = "rbtnGSMUTMS2";
            this.rbtnGSMUTMS2.Size = new System.Drawing.Size(172, 18);
            this.rbtnGSMUTMS2.TabIndex = 0;
            this.rbtnGSMUTMS2.Text = "GSM And UTMS(UMTS)[4]";
            this.rbtnGSMUTMS2.UseVisualStyleBackColor = true;
            this.rbtnGSMUTMS2.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnUTMS
            // 
            this.rbtnUTMS.AutoSize = true;
            this.rbtnUTMS.Location = new System.Drawing.Point(190, 16);
            this.rbtnUTMS.Name = "rbtnUTMS";
            this.rbtnUTMS.Size = new System.Drawing.Size(109, 18);
            this.rbtnUTMS.TabIndex = 0;
            this.rbtnUTMS.Text = "UMTS only[1]";
            this.rbtnUTMS.UseVisualStyleBackColor = true;
            this.rbtnUTMS.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // rbtnGSM
            // 
            this.rbtnGSM.AutoSize = true;
            this.rbtnGSM.Location = new System.Drawing.Point(8, 16);
            this.rbtnGSM.Name = "rbtnGSM";
            this.rbtnGSM.Size = new System.Drawing.Size(102, 18);
            this.rbtnGSM.TabIndex = 0;
            this.rbtnGSM.Text = "GSM only[0]";
            this.rbtnGSM.UseVisualStyleBackColor = true;
            this.rbtnGSM.CheckedChanged += new System.EventHandler(this.Mode_CheckedChanged);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(438, 27);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 122;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // txtReadBand
            // 
            this.txtReadBand.Location = new System.Drawing.Point(12, 27);
            this.txtReadBand.Name = "txtReadBand";
            this.txtReadBand.ReadOnly = true;
            this.txtReadBand.Size = new System.Drawing.Size(420, 23);
            this.txtReadBand.TabIndex = 123;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(438, 52);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 122;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // txtWriteBand
            // 
            this.txtWriteBand.Location = new System.Drawing.Point(12, 52);
            this.txtWriteBand.Name = "txtWriteBand";
            this.txtWriteBand.ReadOnly = true;
            this.txtWriteBand.Size = new System.Drawing.Size(420, 23);
            this.txtWriteBand.TabIndex = 123;
            // 
            // gbxGSM
            // 
            this.gbxGSM.Controls.Add(this.chkEGSM900);
            this.gbxGSM.Controls.Add(this.chkPGSM900);
            this.gbxGSM.Controls.Add(this.chkDCSGSM1800);
            this.gbxGSM.Controls.Add(this.chkGSM450);
            this.gbxGSM.Controls.Add(this.chkPCSGSM1900);
            this.gbxGSM.Controls.Add(this.chkGSM480);
            this.gbxGSM.Controls.Add(this.chkGSM850);
            this.gbxGSM.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.gbxGSM.Location = new System.Drawing.Point(6, 192);
            this.gbxGSM.Name = "gbxGSM";
            this.gbxGSM.Size = new System.Drawing.Size(740, 64);
            this.gbxGSM.TabIndex = 124;
            this.gbxGSM.TabStop = false;
            this.gbxGSM.Text = "GSM-(value)[Band]";
            // 
            // chkEGSM900
            // 
            this.chkEGSM900.AutoSize = true;
            this.chkEGSM900.Location = new System.Drawing.Point(560, 18);
            this.chkEGSM900.Name = "chkEGSM900";
            this.chkEGSM900.Size = new System.Drawing.Size(131, 18);
            this.chkEGSM900.TabIndex = 0;
            this.chkEGSM900.Text = "EGSM 900(8)[B8]";
            this.chkEGSM900.UseVisualStyleBackColor = true;
            this.chkEGSM900.CheckedChanged += new System.EventHandler(this.GSM_CheckedChanged);
            // 
            // chkPGSM900
            // 
            this.chkPGSM900.AutoSize = true;
            this.chkPGSM900.Location = new System.Drawing.Point(365, 40);
            this.chkPGSM900.Name = "chkPGSM900";
            this.chkPGSM900.Size = new System.Drawing.Size(131, 18);
            this.chkPGSM900.TabIndex = 0;
            this.chkPGSM900.Text = "PGSM 900(1)[B8]";
            this.chkPGSM900.UseVisualStyleBackColor = true;
            this.chkPGSM900.CheckedChanged += new System.EventHandler(this.GSM_CheckedChanged);
            // 
            // chkDCSGSM1800
            // 
            this.chkDCSGSM1800.AutoSize = true;
            this.chkDCSGSM1800.Location = new System.Drawing.Point(190, 40);
            this.chkDCSGSM1800.Name = "chkDCSGSM1800";
            this.chkDCSGSM1800.Size = new System.Drawing.Size(159, 18);
            this.chkDCSGSM1800.TabIndex = 0;
            this.chkDCSGSM1800.Text = "DCS GSM 1800(2)[B3]";
            this.chkDCSGSM1800.UseVisualStyleBackColor = true;
            this.chkDCSGSM1800.CheckedChanged += new System.EventHandler(this.GSM_CheckedChanged);
            // 
            // chkGSM450
            // 
            this.chkGSM450.AutoSize = true;
            this.chkGSM450.Enabled = false;
            this.chkGSM450.Location = new System.Drawing.Point(365, 16);
            this.chkGSM450.Name = "chkGSM450";
            this.chkGSM450.Size = new System.Drawing.Size(103, 18);
            this.chkGSM450.TabIndex = 0;
            this.chkGSM450.Text = "GSM 450(16)";
            this.chkGSM450.UseVisualStyleBackColor = true;
            this.chkGSM450.CheckedChanged += new System.EventHandler(this.GSM_CheckedChanged);
            // 
            // chkPCSGSM1900
            // 
            this.chkPCSGSM1900.AutoSize = true;
            this.chkPCSGSM1900.Location = new System.Drawing.Point(8, 40);
            this.chkPCSGSM1900.Name = "chkPCSGSM1900";
            this.chkPCSGSM1900.Size = new System.Drawing.Size(159, 18);
            this.chkPCSGSM1900.TabIndex = 0;
            this.chkPCSGSM1900.Text = "PCS GSM 1900(4)[B2]";
            this.chkPCSGSM1900.UseVisualStyleBackColor = true;
            this.chkPCSGSM1900.CheckedChanged += new System.EventHandler(this.GSM_CheckedChanged);
            // 
            // chkGSM480
            // 
            this.chkGSM480.AutoSize = true;
            this.chkGSM480.Enabled = false;
            this.chkGSM480.Location = new System.Drawing.Point(190, 16);
            this.chkGSM480.Name = "chkGSM480";
            this.chkGSM480.Size = new System.Drawing.Size(103, 18);
            this.chkGSM480.TabIndex = 0;
            this.chkGSM480.Text = "GSM 480(32)";
            this.chkGSM480.UseVisualStyleBackColor = true;
            this.chkGSM480.CheckedChanged += new System.EventHandler(this.GSM_CheckedChanged);
            // 
            // chkGSM850
            // 
            this.chkGSM850.AutoSize = true;
            this.chkGSM850.Location = new System.Drawing.Point(8, 16);
            this.chkGSM850.Name = "chkGSM850";
            this.chkGSM850.Size = new System.Drawing.Size(131, 18);
            this.chkGSM850.TabIndex = 0;
            this.chkGSM850.Text = "GSM 850(64)[B5]";
            this.chkGSM850.UseVisualStyleBackColor = true;
            this.chkGSM850.CheckedChanged += new System.EventHandler(this.GSM_CheckedChanged);
            // 
            // gbxUMTS
            // 
            this.gbxUMTS.Controls.Add(this.chkUBand9);
            this.gbxUMTS.Controls.Add(this.chkUBand8);
            this.gbxUMTS.Controls.Add(this.chkUBand6);
            this.gbxUMTS.Controls.Add(this.chkUBand5);
            this.gbxUMTS.Controls.Add(this.chkUBand7);
            this.gbxUMTS.Controls.Add(this.chkUBand3);
            this.gbxUMTS.Controls.Add(this.chkUBand4);
            this.gbxUMTS.Controls.Add(this.chkUBand2);
            this.gbxUMTS.Controls.Add(this.chkUBand1);
            this.gbxUMTS.Location = new System.Drawing.Point(6, 256);
            this.gbxUMTS.Name = "gbxUMTS";
            this.gbxUMTS.Size = new System.Drawing.Size(306, 88);
            this.gbxUMTS.TabIndex = 125;
            this.gbxUMTS.TabStop = false;
            this.gbxUMTS.Text = "UMTS";
            // 
            // chkUBand9
            // 
            this.chkUBand9.AutoSize = true;
            this.chkUBand9.Location = new System.Drawing.Point(229, 64);
            this.chkUBand9.Name = "chkUBand9";
            this.chkUBand9.Size = new System.Drawing.Size(68, 18);
            this.chkUBand9.TabIndex = 0;
            this.chkUBand9.Text = "Band 9";
            this.chkUBand9.UseVisualStyleBackColor = true;
            this.chkUBand9.CheckStateChanged += new System.EventHandler(this.UTMS_CheckedChanged);
            // 
            // chkUBand8
            // 
            this.chkUBand8.AutoSize = true;
            this.chkUBand8.Location = new System.Drawing.Point(120, 64);
            this.chkUBand8.Name = "chkUBand8";
            this.chkUBand8.Size = new System.Drawing.Size(68, 18);
            this.chkUBand8.TabIndex = 0;
            this.chkUBand8.Text = "Band 8";
            this.chkUBand8.UseVisualStyleBackColor = true;
            this.chkUBand8.CheckStateChanged += new System.EventHandler(this.UTMS_CheckedChanged);
            // 
            // chkUBand6
            // 
            this.chkUBand6.AutoSize = true;
            this.chkUBand6.Location = new System.Drawing.Point(229, 40);
            this.chkUBand6.Name = "chkUBand6";
            this.chkUBand6.Size = new System.Drawing.Size(68, 18);
            this.chkUBand6.TabIndex = 0;
            this.chkUBand6.Text = "Band 6";
            this.chkUBand6.UseVisualStyleBackColor = true;
            this.chkUBand6.CheckStateChanged += new System.EventHandler(this.UTMS_CheckedChanged);
            // 
            // chkUBand5
            // 
            this.chkUBand5.AutoSize = true;
            this.chkUBand5.Location = new System.Drawing.Point(120, 40);
            this.chkUBand5.Name = "chkUBand5";
            this.chkUBand5.Size = new System.Drawing.Size(68, 18);
            this.chkUBand5.TabIndex = 0;
            this.chkUBand5.Text = "Band 5";
            this.chkUBand5.UseVisualStyleBackColor = true;
            this.chkUBand5.CheckStateChanged += new System.EventHandler(this.UTMS_CheckedChanged);
            // 
            // chkUBand7
            // 
            this.chkUBand7.AutoSize = true;
            this.chkUBand7.Location = new System.Drawing.Point(8, 64);
            this.chkUBand7.Name = "chkUBand7";
            this.chkUBand7.Size = new System.Drawing.Size(68, 18);
            this.chkUBand7.TabIndex = 0;
            this.chkUBand7.Text = "Band 7";
            this.chkUBand7.UseVisualStyleBackColor = true;
            this.chkUBand7.CheckStateChanged += new System.EventHandler(this.UTMS_CheckedChanged);
            // 
            // chkUBand3
            // 
            this.chkUBand3.AutoSize = true;
            this.chkUBand3.Location = new System.Drawing.Point(230, 16);
            this.chkUBand3.Name = "chkUBand3";
            this.chkUBand3.Size = new System.Drawing.Size(68, 18);
            this.chkUBand3.TabIndex = 0;
            this.chkUBand3.Text = "Band 3";
            this.chkUBand3.UseVisualStyleBackColor = true;
            this.chkUBand3.CheckedChanged += new System.EventHandler(this.UTMS_CheckedChanged);
            // 
            // chkUBand4
            // 
            this.chkUBand4.AutoSize = true;
            this.chkUBand4.Location = new System.Drawing.Point(8, 40);
            this.chkUBand4.Name = "chkUBand4";
            this.chkUBand4.Size = new System.Drawing.Size(68, 18);
            this.chkUBand4.TabIndex = 0;
            this.chkUBand4.Text = "Band 4";
            this.chkUBand4.UseVisualStyleBackColor = true;
            this.chkUBand4.CheckedChanged += new System.EventHandler(this.UTMS_CheckedChanged);
            // 
            // chkUBand2
            // 
            this.chkUBand2.AutoSize = true;
            this.chkUBand2.Location = new System.Drawing.Point(120, 16);
            this.chkUBand2.Name = "chkUBand2";
            this.chkUBand2.Size = new System.Drawing.Size(68, 18);
            this.chkUBand2.TabIndex = 0;
            this.chkUBand2.Text = "Band 2";
            this.chkUBand2.UseVisualStyleBackColor = true;
            this.chkUBand2.CheckedChanged += new System.EventHandler(this.UTMS_CheckedChanged);
            // 
            // chkUBand1
            // 
            this.chkUBand1.AutoSize = true;
            this.chkUBand1.Location = new System.Drawing.Point(8, 16);
            this.chkUBand1.Name = "chkUBand1";
            this.chkUBand1.Size = new System.Drawing.Size(68, 18);
            this.chkUBand1.TabIndex = 0;
            this.chkUBand1.Text = "Band 1";
            this.chkUBand1.UseVisualStyleBackColor = true;
            this.chkUBand1.CheckedChanged += new System.EventHandler(this.UTMS_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkBand41);
            this.groupBox1.Controls.Add(this.chkBand36);
            this.groupBox1.Controls.Add(this.chkBand40);
            this.groupBox1.Controls.Add(this.chkBand43);
            this.groupBox1.Controls.Add(this.chkBand35);
            this.groupBox1.Controls.Add(this.chkBand37);
            this.groupBox1.Controls.Add(this.chkBand42);
            this.groupBox1.Controls.Add(this.chkBand39);
            this.groupBox1.Controls.Add(this.chkBand38);
            this.groupBox1.Controls.Add(this.chkBand34);
            this.groupBox1.Controls.Add(this.chkBand33);
            this.groupBox1.Location = new System.Drawing.Point(318, 256);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(428, 88);
            this.groupBox1.TabIndex = 126;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "LTE Band H(4G-TDD)";
            // 
            // chkBand41
            // 
            this.chkBand41.AutoSize = true;
            this.chkBand41.Location = new System.Drawing.Point(8, 64);
            this.chkBand41.Name = "chkBand41";
            this.chkBand41.Size = new System.Drawing.Size(75, 18);
            this.chkBand41.TabIndex = 0;
            this.chkBand41.Text = "band 41";
            this.chkBand41.UseVisualStyleBackColor = true;
            this.chkBand41.CheckedChanged += new System.EventHandler(this.LTEBANDH_CheckedChanged);
            // 
            // chkBand36
            // 
            this.chkBand36.AutoSize = true;
            this.chkBand36.Location = new System.Drawing.Point(344, 16);
            this.chkBand36.Name = "chkBand36";
            this.chkBand36.Size = new System.Drawing.Size(75, 18);
            this.chkBand36.TabIndex = 0;
            this.chkBand36.Text = "Band 36";
            this.chkBand36.UseVisualStyleBackColor = true;
            this.chkBand36.CheckedChanged += new System.EventHandler(this.LTEBANDH_CheckedChanged);
            // 
            // chkBand40
            // 
            this.chkBand40.AutoSize = true;
            this.chkBand40.Location = new System.Drawing.Point(344, 40);
            this.chkBand40.Name = "chkBand40";
            this.chkBand40.Size = new System.Drawing.Size(75, 18);
            this.chkBand40.TabIndex = 0;
            this.chkBand40.Text = "band 40";
            this.chkBand40.UseVisualStyleBackColor = true;
            this.chkBand40.CheckedChanged += new System.EventHandler(this.LTEBANDH_CheckedChanged);
            // 
            // chkBand43
            // 
            this.chkBand43.AutoSize = true;
            this.chkBand43.Location = new System.Drawing.Point(232, 64);
            this.chkBand43.Name = "chkBand43";
            this.chkBand43.Size = new System.Drawing.Size(75, 18);
            this.chkBand43.TabIndex = 0;
            this.chkBand43.Text = "Band 43";
            this.chkBand43.UseVisualStyleBackColor = true;
            this.chkBand43.CheckedChanged += new System.EventHandler(this.LTEBANDH_CheckedChanged);
            // 
            // chkBand35
            // 
            this.chkBand35.AutoSize = true;
            this.chkBand35.Location = new System.Drawing.Point(232, 16);
            this.chkBand35.Name = "chkBand35";
            this.chkBand35.Size = new System.Drawing.Size(75, 18);
            this.chkBand35.TabIndex = 0;
            this.chkBand35.Text = "Band 35";
            this.chkBand35.UseVisualStyleBackColor = true;
            this.chkBand35.CheckedChanged += new System.EventHandler(this.LTEBANDH_CheckedChanged);
            // 
            // chkBand37
            // 
            this.chkBand37.AutoSize = true;
            this.chkBand37.Location = new System.Drawing.Point(8, 40);
            this.chkBand37.Name = "chkBand37";
            this.chkBand37.Size = new System.Drawing.Size(75, 18);
            this.chkBand37.TabIndex = 0;
            this.chkBand37.Text = "Band 37";
            this.chkBand37.UseVisualStyleBackColor = true;
            this.chkBand37.CheckedChanged += new System.EventHandler(this.LTEBANDH_CheckedChanged);
            // 
            // chkBand42
            // 
            this.chkBand42.AutoSize = true;
            this.chkBand42.Location = new System.Drawing.Point(118, 64);
            this.chkBand42.Name = "chkBand42";
            this.chkBand42.Size = new System.Drawing.Size(75, 18);
            this.chkBand42.TabIndex = 0;
            this.chkBand42.Text = "Band 42";
            this.chkBand42.UseVisualStyleBackColor = true;
            this.chkBand42.CheckedChanged += new System.EventHandler(this.LTEBANDH_CheckedChanged);
            // 
            // chkBand39
            // 
            this.chkBand39.AutoSize = true;
            this.chkBand39.Location = new System.Drawing.Point(232, 40);
            this.chkBand39.Name = "chkBand39";
            this.chkBand39.Size = new System.Drawing.Size(75, 18);
            this.chkBand39.TabIndex = 0;
            this.chkBand39.Text = "Band 39";
            this.chkBand39.UseVisualStyleBackColor = true;
            this.chkBand39.CheckedChanged += new System.EventHandler(this.LTEBANDH_CheckedChanged);
            // 
            // chkBand38
            // 
            this.chkBand38.AutoSize = true;
            this.chkBand38.Location = new System.Drawing.Point(118, 40);
            this.chkBand38.Name = "chkBand38";
            this.chkBand38.Size = new System.Drawing.Size(75, 18);
            this.chkBand38.TabIndex = 0;
            this.chkBand38.Text = "Band 38";
            this.chkBand38.UseVisualStyleBackColor = true;
            this.chkBand38.CheckedChanged += new System.EventHandler(this.LTEBANDH_CheckedChanged);
            // 
            // chkBand34
            // 
            this.chkBand34.AutoSize = true;
            this.chkBand34.Location = new System.Drawing.Point(119, 16);
            this.chkBand34.Name = "chkBand34";
            this.chkBand34.Size = new System.Drawing.Size(75, 18);
            this.chkBand34.TabIndex = 0;
            this.chkBand34.Text = "Band 34";
            this.chkBand34.UseVisualStyleBackColor = true;
            this.chkBand34.CheckedChanged += new System.EventHandler(this.LTEBANDH_CheckedChanged);
            // 
            // chkBand33
            // 
            this.chkBand33.AutoSize = true;
            this.chkBand33.Location = new System.Drawing.Point(8, 16);
            this.chkBand33.Name = "chkBand33";
            this.chkBand33.Size = new System.Drawing.Size(75, 18);
            this.chkBand33.TabIndex = 0;
            this.chkBand33.Text = "Band 33";
            this.chkBand33.UseVisualStyleBackColor = true;
            this.chkBand33.CheckedChanged += new System.EventHandler(this.LTEBANDH_CheckedChanged);
            // 
            // gbxLTEBANDL
            // 
            this.gbxLTEBANDL.Controls.Add(this.chkBand32);
            this.gbxLTEBANDL.Controls.Add(this.chkBand28);
            this.gbxLTEBANDL.Controls.Add(this.chkBand24);
            this.gbxLTEBANDL.Controls.Add(this.chkBand20);
            this.gbxLTEBANDL.Controls.Add(this.chkBand16);
            this.gbxLTEBANDL.Controls.Add(this.chkBand12);
            this.gbxLTEBANDL.Controls.Add(this.chkBand8);
            this.gbxLTEBANDL.Controls.Add(this.chkBand4);
            this.gbxLTEBANDL.Controls.Add(this.chkBand31);
            this.gbxLTEBANDL.Controls.Add(this.chkBand30);
            this.gbxLTEBANDL.Controls.Add(this.chkBand27);
            this.gbxLTEBANDL.Controls.Add(this.chkBand26);
            this.gbxLTEBANDL.Controls.Add(this.chkBand23);
            this.gbxLTEBANDL.Controls.Add(this.chkBand22);
            this.gbxLTEBANDL.Controls.Add(this.chkBand19);
            this.gbxLTEBANDL.Controls.Add(this.chkBand18);
            this.gbxLTEBANDL.Controls.Add(this.chkBand15);
            this.gbxLTEBANDL.Controls.Add(this.chkBand29);
            this.gbxLTEBANDL.Controls.Add(this.chkBand14);
            this.gbxLTEBANDL.Controls.Add(this.chkBand25);
            this.gbxLTEBANDL.Controls.Add(this.chkBand11);
            this.gbxLTEBANDL.Controls.Add(this.chkBand21);
            this.gbxLTEBANDL.Controls.Add(this.chkBand10);
            this.gbxLTEBANDL.Controls.Add(this.chkBand17);
            this.gbxLTEBANDL.Controls.Add(this.chkBand7);
            this.gbxLTEBANDL.Controls.Add(this.chkBand13);
            this.gbxLTEBANDL.Controls.Add(this.chkBand6);
            this.gbxLTEBANDL.Controls.Add(this.chkBand9);
            this.gbxLTEBANDL.Controls.Add(this.chkBand3);
            this.gbxLTEBANDL.Controls.Add(this.chkBand5);
            this.gbxLTEBANDL.Controls.Add(this.chkBand2);
            this.gbxLTEBANDL.Controls.Add(this.chkBand1);
            this.gbxLTEBANDL.Location = new System.Drawing.Point(6, 344);
            this.gbxLTEBANDL.Name = "gbxLTEBANDL";
            this.gbxLTEBANDL.Size = new System.Drawing.Size(740, 110);
            this.gbxLTEBANDL.TabIndex = 127;
            this.gbxLTEBANDL.TabStop = false;
            this.gbxLTEBANDL.Text = "LTE Band L(4G-FDD)";
            // 
            // chkBand32
            // 
            this.chkBand32.AutoSize = true;
            this.chkBand32.Location = new System.Drawing.Point(652, 88);
            this.chkBand32.Name = "chkBand32";
            this.chkBand32.Size = new System.Drawing.Size(75, 18);
            this.chkBand32.TabIndex = 0;
            this.chkBand32.Text = "Band 32";
            this.chkBand32.UseVisualStyleBackColor = true;
            this.chkBand32.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand28
            // 
            this.chkBand28.AutoSize = true;
            this.chkBand28.Location = new System.Drawing.Point(284, 88);
            this.chkBand28.Name = "chkBand28";
            this.chkBand28.Size = new System.Drawing.Size(75, 18);
            this.chkBand28.TabIndex = 0;
            this.chkBand28.Text = "Band 28";
            this.chkBand28.UseVisualStyleBackColor = true;
            this.chkBand28.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand24
            // 
            this.chkBand24.AutoSize = true;
            this.chkBand24.Location = new System.Drawing.Point(652, 64);
            this.chkBand24.Name = "chkBand24";
            this.chkBand24.Size = new System.Drawing.Size(75, 18);
            this.chkBand24.TabIndex = 0;
            this.chkBand24.Text = "Band 24";
            this.chkBand24.UseVisualStyleBackColor = true;
            this.chkBand24.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand20
            // 
            this.chkBand20.AutoSize = true;
            this.chkBand20.Location = new System.Drawing.Point(284, 64);
            this.chkBand20.Name = "chkBand20";
            this.chkBand20.Size = new System.Drawing.Size(75, 18);
            this.chkBand20.TabIndex = 0;
            this.chkBand20.Text = "Band 20";
            this.chkBand20.UseVisualStyleBackColor = true;
            this.chkBand20.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand16
            // 
            this.chkBand16.AutoSize = true;
            this.chkBand16.Location = new System.Drawing.Point(652, 40);
            this.chkBand16.Name = "chkBand16";
            this.chkBand16.Size = new System.Drawing.Size(75, 18);
            this.chkBand16.TabIndex = 0;
            this.chkBand16.Text = "Band 16";
            this.chkBand16.UseVisualStyleBackColor = true;
            this.chkBand16.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand12
            // 
            this.chkBand12.AutoSize = true;
            this.chkBand12.Location = new System.Drawing.Point(284, 40);
            this.chkBand12.Name = "chkBand12";
            this.chkBand12.Size = new System.Drawing.Size(75, 18);
            this.chkBand12.TabIndex = 0;
            this.chkBand12.Text = "Band 12";
            this.chkBand12.UseVisualStyleBackColor = true;
            this.chkBand12.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand8
            // 
            this.chkBand8.AutoSize = true;
            this.chkBand8.Location = new System.Drawing.Point(652, 16);
            this.chkBand8.Name = "chkBand8";
            this.chkBand8.Size = new System.Drawing.Size(68, 18);
            this.chkBand8.TabIndex = 0;
            this.chkBand8.Text = "band 8";
            this.chkBand8.UseVisualStyleBackColor = true;
            this.chkBand8.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand4
            // 
            this.chkBand4.AutoSize = true;
            this.chkBand4.Location = new System.Drawing.Point(284, 16);
            this.chkBand4.Name = "chkBand4";
            this.chkBand4.Size = new System.Drawing.Size(68, 18);
            this.chkBand4.TabIndex = 0;
            this.chkBand4.Text = "Band 4";
            this.chkBand4.UseVisualStyleBackColor = true;
            this.chkBand4.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand31
            // 
            this.chkBand31.AutoSize = true;
            this.chkBand31.Location = new System.Drawing.Point(560, 88);
            this.chkBand31.Name = "chkBand31";
            this.chkBand31.Size = new System.Drawing.Size(75, 18);
            this.chkBand31.TabIndex = 0;
            this.chkBand31.Text = "Band 31";
            this.chkBand31.UseVisualStyleBackColor = true;
            this.chkBand31.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand30
            // 
            this.chkBand30.AutoSize = true;
            this.chkBand30.Location = new System.Drawing.Point(468, 88);
            this.chkBand30.Name = "chkBand30";
            this.chkBand30.Size = new System.Drawing.Size(75, 18);
            this.chkBand30.TabIndex = 0;
            this.chkBand30.Text = "Band 30";
            this.chkBand30.UseVisualStyleBackColor = true;
            this.chkBand30.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand27
            // 
            this.chkBand27.AutoSize = true;
            this.chkBand27.Location = new System.Drawing.Point(192, 88);
            this.chkBand27.Name = "chkBand27";
            this.chkBand27.Size = new System.Drawing.Size(75, 18);
            this.chkBand27.TabIndex = 0;
            this.chkBand27.Text = "Band 27";
            this.chkBand27.UseVisualStyleBackColor = true;
            this.chkBand27.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand26
            // 
            this.chkBand26.AutoSize = true;
            this.chkBand26.Location = new System.Drawing.Point(100, 88);
            this.chkBand26.Name = "chkBand26";
            this.chkBand26.Size = new System.Drawing.Size(75, 18);
            this.chkBand26.TabIndex = 0;
            this.chkBand26.Text = "Band 26";
            this.chkBand26.UseVisualStyleBackColor = true;
            this.chkBand26.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand23
            // 
            this.chkBand23.AutoSize = true;
            this.chkBand23.Location = new System.Drawing.Point(560, 64);
            this.chkBand23.Name = "chkBand23";
            this.chkBand23.Size = new System.Drawing.Size(75, 18);
            this.chkBand23.TabIndex = 0;
            this.chkBand23.Text = "Band 23";
            this.chkBand23.UseVisualStyleBackColor = true;
            this.chkBand23.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand22
            // 
            this.chkBand22.AutoSize = true;
            this.chkBand22.Location = new System.Drawing.Point(468, 64);
            this.chkBand22.Name = "chkBand22";
            this.chkBand22.Size = new System.Drawing.Size(75, 18);
            this.chkBand22.TabIndex = 0;
            this.chkBand22.Text = "Band 22";
            this.chkBand22.UseVisualStyleBackColor = true;
            this.chkBand22.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand19
            // 
            this.chkBand19.AutoSize = true;
            this.chkBand19.Location = new System.Drawing.Point(192, 64);
            this.chkBand19.Name = "chkBand19";
            this.chkBand19.Size = new System.Drawing.Size(75, 18);
            this.chkBand19.TabIndex = 0;
            this.chkBand19.Text = "Band 19";
            this.chkBand19.UseVisualStyleBackColor = true;
            this.chkBand19.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand18
            // 
            this.chkBand18.AutoSize = true;
            this.chkBand18.Location = new System.Drawing.Point(100, 64);
            this.chkBand18.Name = "chkBand18";
            this.chkBand18.Size = new System.Drawing.Size(75, 18);
            this.chkBand18.TabIndex = 0;
            this.chkBand18.Text = "Band 18";
            this.chkBand18.UseVisualStyleBackColor = true;
            this.chkBand18.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand15
            // 
            this.chkBand15.AutoSize = true;
            this.chkBand15.Location = new System.Drawing.Point(560, 40);
            this.chkBand15.Name = "chkBand15";
            this.chkBand15.Size = new System.Drawing.Size(75, 18);
            this.chkBand15.TabIndex = 0;
            this.chkBand15.Text = "Band 15";
            this.chkBand15.UseVisualStyleBackColor = true;
            this.chkBand15.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand29
            // 
            this.chkBand29.AutoSize = true;
            this.chkBand29.Location = new System.Drawing.Point(376, 88);
            this.chkBand29.Name = "chkBand29";
            this.chkBand29.Size = new System.Drawing.Size(75, 18);
            this.chkBand29.TabIndex = 0;
            this.chkBand29.Text = "Band 29";
            this.chkBand29.UseVisualStyleBackColor = true;
            this.chkBand29.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand14
            // 
            this.chkBand14.AutoSize = true;
            this.chkBand14.Location = new System.Drawing.Point(468, 40);
            this.chkBand14.Name = "chkBand14";
            this.chkBand14.Size = new System.Drawing.Size(75, 18);
            this.chkBand14.TabIndex = 0;
            this.chkBand14.Text = "Band 14";
            this.chkBand14.UseVisualStyleBackColor = true;
            this.chkBand14.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand25
            // 
            this.chkBand25.AutoSize = true;
            this.chkBand25.Location = new System.Drawing.Point(8, 88);
            this.chkBand25.Name = "chkBand25";
            this.chkBand25.Size = new System.Drawing.Size(75, 18);
            this.chkBand25.TabIndex = 0;
            this.chkBand25.Text = "Band 25";
            this.chkBand25.UseVisualStyleBackColor = true;
            this.chkBand25.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand11
            // 
            this.chkBand11.AutoSize = true;
            this.chkBand11.Location = new System.Drawing.Point(192, 40);
            this.chkBand11.Name = "chkBand11";
            this.chkBand11.Size = new System.Drawing.Size(75, 18);
            this.chkBand11.TabIndex = 0;
            this.chkBand11.Text = "Band 11";
            this.chkBand11.UseVisualStyleBackColor = true;
            this.chkBand11.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand21
            // 
            this.chkBand21.AutoSize = true;
            this.chkBand21.Location = new System.Drawing.Point(376, 64);
            this.chkBand21.Name = "chkBand21";
            this.chkBand21.Size = new System.Drawing.Size(75, 18);
            this.chkBand21.TabIndex = 0;
            this.chkBand21.Text = "Band 21";
            this.chkBand21.UseVisualStyleBackColor = true;
            this.chkBand21.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand10
            // 
            this.chkBand10.AutoSize = true;
            this.chkBand10.Location = new System.Drawing.Point(100, 40);
            this.chkBand10.Name = "chkBand10";
            this.chkBand10.Size = new System.Drawing.Size(75, 18);
            this.chkBand10.TabIndex = 0;
            this.chkBand10.Text = "Band 10";
            this.chkBand10.UseVisualStyleBackColor = true;
            this.chkBand10.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand17
            // 
            this.chkBand17.AutoSize = true;
            this.chkBand17.Location = new System.Drawing.Point(8, 64);
            this.chkBand17.Name = "chkBand17";
            this.chkBand17.Size = new System.Drawing.Size(75, 18);
            this.chkBand17.TabIndex = 0;
            this.chkBand17.Text = "Band 17";
            this.chkBand17.UseVisualStyleBackColor = true;
            this.chkBand17.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand7
            // 
            this.chkBand7.AutoSize = true;
            this.chkBand7.Location = new System.Drawing.Point(560, 16);
            this.chkBand7.Name = "chkBand7";
            this.chkBand7.Size = new System.Drawing.Size(68, 18);
            this.chkBand7.TabIndex = 0;
            this.chkBand7.Text = "Band 7";
            this.chkBand7.UseVisualStyleBackColor = true;
            this.chkBand7.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand13
            // 
            this.chkBand13.AutoSize = true;
            this.chkBand13.Location = new System.Drawing.Point(376, 40);
            this.chkBand13.Name = "chkBand13";
            this.chkBand13.Size = new System.Drawing.Size(75, 18);
            this.chkBand13.TabIndex = 0;
            this.chkBand13.Text = "Band 13";
            this.chkBand13.UseVisualStyleBackColor = true;
            this.chkBand13.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand6
            // 
            this.chkBand6.AutoSize = true;
            this.chkBand6.Location = new System.Drawing.Point(468, 16);
            this.chkBand6.Name = "chkBand6";
            this.chkBand6.Size = new System.Drawing.Size(68, 18);
            this.chkBand6.TabIndex = 0;
            this.chkBand6.Text = "Band 6";
            this.chkBand6.UseVisualStyleBackColor = true;
            this.chkBand6.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand9
            // 
            this.chkBand9.AutoSize = true;
            this.chkBand9.Location = new System.Drawing.Point(8, 40);
            this.chkBand9.Name = "chkBand9";
            this.chkBand9.Size = new System.Drawing.Size(68, 18);
            this.chkBand9.TabIndex = 0;
            this.chkBand9.Text = "Band 9";
            this.chkBand9.UseVisualStyleBackColor = true;
            this.chkBand9.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand3
            // 
            this.chkBand3.AutoSize = true;
            this.chkBand3.Location = new System.Drawing.Point(192, 16);
            this.chkBand3.Name = "chkBand3";
            this.chkBand3.Size = new System.Drawing.Size(68, 18);
            this.chkBand3.TabIndex = 0;
            this.chkBand3.Text = "Band 3";
            this.chkBand3.UseVisualStyleBackColor = true;
            this.chkBand3.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand5
            // 
            this.chkBand5.AutoSize = true;
            this.chkBand5.Location = new System.Drawing.Point(376, 16);
            this.chkBand5.Name = "chkBand5";
            this.chkBand5.Size = new System.Drawing.Size(68, 18);
            this.chkBand5.TabIndex = 0;
            this.chkBand5.Text = "Band 5";
            this.chkBand5.UseVisualStyleBackColor = true;
            this.chkBand5.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand2
            // 
            this.chkBand2.AutoSize = true;
            this.chkBand2.Location = new System.Drawing.Point(100, 16);
            this.chkBand2.Name = "chkBand2";
            this.chkBand2.Size = new System.Drawing.Size(68, 18);
            this.chkBand2.TabIndex = 0;
            this.chkBand2.Text = "Band 2";
            this.chkBand2.UseVisualStyleBackColor = true;
            this.chkBand2.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // chkBand1
            // 
            this.chkBand1.AutoSize = true;
            this.chkBand1.Location = new System.Drawing.Point(8, 16);
            this.chkBand1.Name = "chkBand1";
            this.chkBand1.Size = new System.Drawing.Size(68, 18);
            this.chkBand1.TabIndex = 0;
            this.chkBand1.Text = "Band 1";
            this.chkBand1.UseVisualStyleBackColor = true;
            this.chkBand1.CheckedChanged += new System.EventHandler(this.LTEBANDL_CheckedChanged);
            // 
            // gbxroamingConfig
            // 
            this.gbxroamingConfig.Controls.Add(this.rbtnroaNoChange);
            this.gbxroamingConfig.Controls.Add(this.rbtnSupport);
            this.gbxroamingConfig.Controls.Add(this.rbtnNotSupport);
            this.gbxroamingConfig.Location = new System.Drawing.Point(750, 308);
            this.gbxroamingConfig.Name = "gbxroamingConfig";
            this.gbxroamingConfig.Size = new System.Drawing.Size(480, 46);
            this.gbxroamingConfig.TabIndex = 128;
            this.gbxroamingConfig.TabStop = false;
            this.gbxroamingConfig.Text = "roaming Config";
            // 
            // rbtnroaNoChange
            // 
            this.rbtnroaNoChange.AutoSize = true;
            this.rbtnroaNoChange.Location = new System.Drawing.Point(365, 20);
            this.rbtnroaNoChange.Name = "rbtnroaNoChange";
            this.rbtnroaNoChange.Size = new System.Drawing.Size(109, 18);
            this.rbtnroaNoChange.TabIndex = 0;
            this.rbtnroaNoChange.TabStop = true;
            this.rbtnroaNoChange.Text = "No Change(2)";
            this.rbtnroaNoChange.UseVisualStyleBackColor = true;
            this.rbtnroaNoChange.CheckedChanged += new System.EventHandler(this.RoamingConfig_CheckedChanged);
            // 
            // rbtnSupport
            // 
            this.rbtnSupport.AutoSize = true;
            this.rbtnSupport.Location = new System.Drawing.Point(190, 20);
            this.rbtnSupport.Name = "rbtnSupport";
            this.rbtnSupport.Size = new System.Drawing.Size(95, 18);
            this.rbtnSupport.TabIndex = 0;
            this.rbtnSupport.TabStop = true;
            this.rbtnSupport.Text = "Support(1)";
            this.rbtnSupport.UseVisualStyleBackColor = true;
            this.rbtnSupport.CheckedChanged += new System.EventHandler(this.RoamingConfig_CheckedChanged);
            // 
            // rbtnNotSupport
            // 
            this.rbtnNotSupport.AutoSize = true;
            this.rbtnNotSupport.Location = new System.Drawing.Point(8, 20);
            this.rbtnNotSupport.Name = "rbtnNotSupport";
            this.rbtnNotSupport.Size = new System.Drawing.Size(123, 18);
            this.rbtnNotSupport.TabIndex = 0;
            this.rbtnNotSupport.TabStop = true;
            this.rbtnNotSupport.Text = "Not Support(0)";
            this.rbtnNotSupport.UseVisualStyleBackColor = true;
            this.rbtnNotSupport.CheckedChanged += new System.EventHandler(this.RoamingConfig_CheckedChanged);
            // 
            // gbxsrv
            // 
            this.gbxsrv.Controls.Add(this.rbtnCSPS);
            this.gbxsrv.Controls.Add(this.rbtnsrvNoChange);
            this.gbxsrv.Controls.Add(this.rbtnANY);
            this.gbxsrv.Controls.Add(this.rbtnPSonly);
            this.gbxsrv.Controls.Add(this.rbtnCSonly);
            this.gbxsrv.Location = new System.Drawing.Point(750, 354);
            this.gbxsrv.Name = "gbxsrv";
            this.gbxsrv.Size = new System.Drawing.Size(480, 46);
            this.gbxsrv.TabIndex = 128;
            this.gbxsrv.TabStop = false;
            this.gbxsrv.Text = "srv Domain";
            // 
            // rbtnCSPS
            // 
            this.rbtnCSPS.AutoSize = true;
            this.rbtnCSPS.Location = new System.Drawing.Point(208, 20);
            this.rbtnCSPS.Name = "rbtnCSPS";
            this.rbtnCSPS.Size = new System.Drawing.Size(81, 18);
            this.rbtnCSPS.TabIndex = 0;
            this.rbtnCSPS.TabStop = true;
            this.rbtnCSPS.Text = "CS PS(2)";
            this.rbtnCSPS.UseVisualStyleBackColor = true;
            this.rbtnCSPS.CheckedChanged += new System.EventHandler(this.SrvDomain_CheckedChanged);
            // 
            // rbtnsrvNoChange
            // 
            this.rbtnsrvNoChange.AutoSize = true;
            this.rbtnsrvNoChange.Location = new System.Drawing.Point(366, 20);
            this.rbtnsrvNoChange.Name = "rbtnsrvNoChange";
            this.rbtnsrvNoChange.Size = new System.Drawing.Size(109, 18);
            this.rbtnsrvNoChange.TabIndex = 0;
            this.rbtnsrvNoChange.TabStop = true;
            this.rbtnsrvNoChange.Text = "No Change(4)";
            this.rbtnsrvNoChange.UseVisualStyleBackColor = true;
            this.rbtnsrvNoChange.CheckedChanged += new System.EventHandler(this.SrvDomain_CheckedChanged);
            // 
            // rbtnANY
            // 
            this.rbtnANY.AutoSize = true;
            this.rbtnANY.Location = new System.Drawing.Point(294, 20);
            this.rbtnANY.Name = "rbtnANY";
            this.rbtnANY.Size = new System.Drawing.Size(67, 18);
            this.rbtnANY.TabIndex = 0;
            this.rbtnANY.TabStop = true;
            this.rbtnANY.Text = "Any(3)";
            this.rbtnANY.UseVisualStyleBackColor = true;
            this.rbtnANY.CheckedChanged += new System.EventHandler(this.SrvDomain_CheckedChanged);
            // 
            // rbtnPSonly
            // 
            this.rbtnPSonly.AutoSize = true;
            this.rbtnPSonly.Location = new System.Drawing.Point(108, 20);
            this.rbtnPSonly.Name = "rbtnPSonly";
            this.rbtnPSonly.Size = new System.Drawing.Size(95, 18);
            this.rbtnPSonly.TabIndex = 0;
            this.rbtnPSonly.TabStop = true;
            this.rbtnPSonly.Text = "PS only(1)";
            this.rbtnPSonly.UseVisualStyleBackColor = true;
            this.rbtnPSonly.CheckedChanged += new System.EventHandler(this.SrvDomain_CheckedChanged);
            // 
            // rbtnCSonly
            // 
            this.rbtnCSonly.AutoSize = true;
            this.rbtnCSonly.Location = new System.Drawing.Point(8, 20);
            this.rbtnCSonly.Name = "rbtnCSonly";
            this.rbtnCSonly.Size = new System.Drawing.Size(95, 18);
            this.rbtnCSonly.TabIndex = 0;
            this.rbtnCSonly.TabStop = true;
            this.rbtnCSonly.Text = "CS only(0)";
            this.rbtnCSonly.UseVisualStyleBackColor = true;
            this.rbtnCSonly.CheckedChanged += new System.EventHandler(this.SrvDomain_CheckedChanged);
            // 
            // gbxFlag
            // 
            this.gbxFlag.Controls.Add(this.rbtnFDDLTE);
            this.gbxFlag.Controls.Add(this.rbtnTDLTE);
            this.gbxFlag.Controls.Add(this.rbtnDefault);
            this.gbxFlag.Location = new System.Drawing.Point(750, 400);
            this.gbxFlag.Name = "gbxFlag";
            this.gbxFlag.Size = new System.Drawing.Size(480, 46);
            this.gbxFlag.TabIndex = 128;
            this.gbxFlag.TabStop = false;
            this.gbxFlag.Text = "Band priotity Flag";
            // 
            // rbtnFDDLTE
            // 
            this.rbtnFDDLTE.AutoSize = true;
            this.rbtnFDDLTE.Location = new System.Drawing.Point(343, 20);
            this.rbtnFDDLTE.Name = "rbtnFDDLTE";
            this.rbtnFDDLTE.Size = new System.Drawing.Size(95, 18);
            this.rbtnFDDLTE.TabIndex = 0;
            this.rbtnFDDLTE.TabStop = true;
            this.rbtnFDDLTE.Text = "FDD LTE(2)";
            this.rbtnFDDLTE.UseVisualStyleBackColor = true;
            this.rbtnFDDLTE.CheckedChanged += new System.EventHandler(this.Flag_CheckedChanged);
            // 
            // rbtnTDLTE
            // 
            this.rbtnTDLTE.AutoSize = true;
            this.rbtnTDLTE.Location = new System.Drawing.Point(187, 20);
            this.rbtnTDLTE.Name = "rbtnTDLTE";
            this.rbtnTDLTE.Size = new System.Drawing.Size(88, 18);
            this.rbtnTDLTE.TabIndex = 0;
            this.rbtnTDLTE.TabStop = true;
            this.rbtnTDLTE.Text = "TD LTE(1)";
            this.rbtnTDLTE.UseVisualStyleBackColor = true;
            this.rbtnTDLTE.CheckedChanged += new System.EventHandler(this.Flag_CheckedChanged);
            // 
            // rbtnDefault
            // 
            this.rbtnDefault.AutoSize = true;
            this.rbtnDefault.Location = new System.Drawing.Point(29, 20);
            this.rbtnDefault.Name = "rbtnDefault";
            this.rbtnDefault.Size = new System.Drawing.Size(95, 18);
            this.rbtnDefault.TabIndex = 0;
            this.rbtnDefault.TabStop = true;
            this.rbtnDefault.Text = "Default(0)";
            this.rbtnDefault.UseVisualStyleBackColor = true;
            this.rbtnDefault.CheckedChanged += new System.EventHandler(this.Flag_CheckedChanged);
            // 
            // menuStrips
            // 
            this.menuStrips.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.MenuItemHelp});
            this.menuStrips.Location = new System.Drawing.Point(0, 0);
            this.menuStrips.Name = "menuStrips";
            this.menuStrips.Size = new System.Drawing.Size(1240, 25);
            this.menuStrips.TabIndex = 129;
            this.menuStrips.Text = "menuStrip1";
            // 
            // MenuItemFile
            // 
            this.MenuItemFile.Name = "MenuItemFile";
            this.MenuItemFile.Size = new System.Drawing.Size(39, 21);
            this.MenuItemFile.Text = "File";
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.Name = "MenuItemHelp";
            this.MenuItemHelp.Size = new System.Drawing.Size(47, 21);
            this.MenuItemHelp.Text = "Help";
            // 
            // lvwMsg
            // 
            this.lvwMsg.HideSelection = false;
            this.lvwMsg.Location = new System.Drawing.Point(750, 543);
            this.lvwMsg.Name = "lvwMsg";
            this.lvwMsg.Size = new System.Drawing.Size(480, 173);
            this.lvwMsg.TabIndex = 130;
            this.lvwMsg.UseCompatibleStateImageBehavior = false;
            // 
            // pBox
            // 
            this.pBox.Location = new System.Drawing.Point(691, 28);
            this.pBox.Name = "pBox";
            this.pBox.Size = new System.Drawing.Size(100, 22);
            this.pBox.TabIndex = 131;
            this.pBox.TabStop = false;
            // 
            // pictureBox_com
            // 
            this.pictureBox_com.Location = new System.Drawing.Point(1186, 29);
            this.pictureBox_com.Name = "pictureBox_com";
            this.pictureBox_com.Size = new System.Drawing.Size(44, 41);
            this.pictureBox_com.TabIndex = 118;
            this.pictureBox_com.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(532, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 132;
            this.label1.Text = "平台：";
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(580, 27);
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.Size = new System.Drawing.Size(100, 23);
            this.txtType.TabIndex = 133;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 723);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1240, 22);
            this.statusStrip1.TabIndex = 134;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // gbxltebandext
            // 
            this.gbxltebandext.Controls.Add(this.chkBand72);
            this.gbxltebandext.Controls.Add(this.chkBand68);
            this.gbxltebandext.Controls.Add(this.chkBand71);
            this.gbxltebandext.Controls.Add(this.chkBand70);
            this.gbxltebandext.Controls.Add(this.chkBand67);
            this.gbxltebandext.Controls.Add(this.chkBand73);
            this.gbxltebandext.Controls.Add(this.chkBand69);
            this.gbxltebandext.Controls.Add(this.chkBand66);
            this.gbxltebandext.Controls.Add(this.chkBand65);
            this.gbxltebandext.Location = new System.Drawing.Point(750, 446);
            this.gbxltebandext.Name = "gbxltebandext";
            this.gbxltebandext.Size = new System.Drawing.Size(480, 94);
            this.gbxltebandext.TabIndex = 135;
            this.gbxltebandext.TabStop = false;
            this.gbxltebandext.Text = "LTE Band Ext";
            // 
            // chkBand72
            // 
            this.chkBand72.AutoSize = true;
            this.chkBand72.Location = new System.Drawing.Point(380, 44);
            this.chkBand72.Name = "chkBand72";
            this.chkBand72.Size = new System.Drawing.Size(75, 18);
            this.chkBand72.TabIndex = 0;
            this.chkBand72.Text = "Band 72";
            this.chkBand72.UseVisualStyleBackColor = true;
            this.chkBand72.CheckedChanged += new System.EventHandler(this.LTEBandExt_CheckedChanged);
            // 
            // chkBand68
            // 
            this.chkBand68.AutoSize = true;
            this.chkBand68.Location = new System.Drawing.Point(380, 20);
            this.chkBand68.Name = "chkBand68";
            this.chkBand68.Size = new System.Drawing.Size(75, 18);
            this.chkBand68.TabIndex = 0;
            this.chkBand68.Text = "Band 68";
            this.chkBand68.UseVisualStyleBackColor = true;
            this.chkBand68.CheckedChanged += new System.EventHandler(this.LTEBandExt_CheckedChanged);
            // 
            // chkBand71
            // 
            this.chkBand71.AutoSize = true;
            this.chkBand71.Location = new System.Drawing.Point(256, 44);
            this.chkBand71.Name = "chkBand71";
            this.chkBand71.Size = new System.Drawing.Size(75, 18);
            this.chkBand71.TabIndex = 0;
            this.chkBand71.Text = "Band 71";
            this.chkBand71.UseVisualStyleBackColor = true;
            this.chkBand71.CheckedChanged += new System.EventHandler(this.LTEBandExt_CheckedChanged);
            // 
            // chkBand70
            // 
            this.chkBand70.AutoSize = true;
            this.chkBand70.Location = new System.Drawing.Point(132, 44);
            this.chkBand70.Name = "chkBand70";
            this.chkBand70.Size = new System.Drawing.Size(75, 18);
            this.chkBand70.TabIndex = 0;
            this.chkBand70.Text = "Band 70";
            this.chkBand70.UseVisualStyleBackColor = true;
            this.chkBand70.CheckedChanged += new System.EventHandler(this.LTEBandExt_CheckedChanged);
            // 
            // chkBand67
            // 
            this.chkBand67.AutoSize = true;
            this.chkBand67.Location = new System.Drawing.Point(256, 20);
            this.chkBand67.Name = "chkBand67";
            this.chkBand67.Size = new System.Drawing.Size(75, 18);
            this.chkBand67.TabIndex = 0;
            this.chkBand67.Text = "Band 67";
            this.chkBand67.UseVisualStyleBackColor = true;
            this.chkBand67.CheckedChanged += new System.EventHandler(this.LTEBandExt_CheckedChanged);
            // 
            // chkBand73
            // 
            this.chkBand73.AutoSize = true;
            this.chkBand73.Location = new System.Drawing.Point(8, 68);
            this.chkBand73.Name = "chkBand73";
            this.chkBand73.Size = new System.Drawing.Size(75, 18);
            this.chkBand73.TabIndex = 0;
            this.chkBand73.Text = "Band 73";
            this.chkBand73.UseVisualStyleBackColor = true;
            this.chkBand73.CheckedChanged += new System.EventHandler(this.LTEBandExt_CheckedChanged);
            // 
            // chkBand69
            // 
            this.chkBand69.AutoSize = true;
            this.chkBand69.Location = new System.Drawing.Point(8, 44);
            this.chkBand69.Name = "chkBand69";
            this.chkBand69.Size = new System.Drawing.Size(75, 18);
            this.chkBand69.TabIndex = 0;
            this.chkBand69.Text = "Band 69";
            this.chkBand69.UseVisualStyleBackColor = true;
            this.chkBand69.CheckedChanged += new System.EventHandler(this.LTEBandExt_CheckedChanged);
            // 
            // chkBand66
            // 
            this.chkBand66.AutoSize = true;
            this.chkBand66.Location = new System.Drawing.Point(132, 20);
            this.chkBand66.Name = "chkBand66";
            this.chkBand66.Size = new System.Drawing.Size(75, 18);
            this.chkBand66.TabIndex = 0;
            this.chkBand66.Text = "Band 66";
            this.chkBand66.UseVisualStyleBackColor = true;
            this.chkBand66.CheckedChanged += new System.EventHandler(this.LTEBandExt_CheckedChanged);
            // 
            // chkBand65
            // 
            this.chkBand65.AutoSize = true;
            this.chkBand65.Location = new System.Drawing.Point(8, 20);
            this.chkBand65.Name = "chkBand65";
            this.chkBand65.Size = new System.Drawing.Size(75, 18);
            this.chkBand65.TabIndex = 0;
            this.chkBand65.Text = "Band 65";
            this.chkBand65.UseVisualStyleBackColor = true;
            this.chkBand65.CheckedChanged += new System.EventHandler(this.LTEBandExt_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(525, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 14);
            this.label3.TabIndex = 136;
            this.label3.Text = "4/5 G：";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "4G",
            "5G"});
            this.comboBox1.Location = new System.Drawing.Point(580, 52);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 22);
            this.comboBox1.TabIndex = 137;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkFR13Band6);
            this.groupBox2.Controls.Add(this.chkFR13Band5);
            this.groupBox2.Controls.Add(this.chkFR13Band4);
            this.groupBox2.Controls.Add(this.chkFR13Band3);
            this.groupBox2.Controls.Add(this.chkFR13Band2);
            this.groupBox2.Controls.Add(this.chkFR13Band1);
            this.groupBox2.Location = new System.Drawing.Point(6, 454);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(740, 40);
            this.groupBox2.TabIndex = 138;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "NR-FR1[3]";
            // 
            // chkFR13Band1
            // 
            this.chkFR13Band1.AutoSize = true;
            this.chkFR13Band1.Location = new System.Drawing.Point(8, 16);
            this.chkFR13Band1.Name = "chkFR13Band1";
            this.chkFR13Band1.Size = new System.Drawing.Size(54, 18);
            this.chkFR13Band1.TabIndex = 0;
            this.chkFR13Band1.Text = "N 97";
            this.chkFR13Band1.UseVisualStyleBackColor = true;
            this.chkFR13Band1.CheckedChanged += new System.EventHandler(this.chkFR13Band_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkFR12Band32);
            this.groupBox3.Controls.Add(this.chkFR12Band31);
            this.groupBox3.Controls.Add(this.chkFR12Band30);
            this.groupBox3.Controls.Add(this.chkFR12Band29);
            this.groupBox3.Controls.Add(this.chkFR12Band28);
            this.groupBox3.Controls.Add(this.chkFR12Band27);
            this.groupBox3.Controls.Add(this.chkFR12Band26);
            this.groupBox3.Controls.Add(this.chkFR12Band25);
            this.groupBox3.Controls.Add(this.chkFR12Band24);
            this.groupBox3.Controls.Add(this.chkFR12Band23);
            this.groupBox3.Controls.Add(this.chkFR12Band22);
            this.groupBox3.Controls.Add(this.chkFR12Band21);
            this.groupBox3.Controls.Add(this.chkFR12Band20);
            this.groupBox3.Controls.Add(this.chkFR12Band19);
            this.groupBox3.Controls.Add(this.chkFR12Band18);
            this.groupBox3.Controls.Add(this.chkFR12Band17);
            this.groupBox3.Controls.Add(this.chkFR12Band16);
            this.groupBox3.Controls.Add(this.chkFR12Band15);
            this.groupBox3.Controls.Add(this.chkFR12Band14);
            this.groupBox3.Controls.Add(this.chkFR12Band13);
            this.groupBox3.Controls.Add(this.chkFR12Band12);
            this.groupBox3.Controls.Add(this.chkFR12Band11);
            this.groupBox3.Controls.Add(this.chkFR12Band10);
            this.groupBox3.Controls.Add(this.chkFR12Band9);
            this.groupBox3.Controls.Add(this.chkFR12Band8);
            this.groupBox3.Controls.Add(this.chkFR12Band7);
            this.groupBox3.Controls.Add(this.chkFR12Band6);
            this.groupBox3.Controls.Add(this.chkFR12Band5);
            this.groupBox3.Controls.Add(this.chkFR12Band4);
            this.groupBox3.Controls.Add(this.chkFR12Band3);
            this.groupBox3.Controls.Add(this.chkFR12Band2);
            this.groupBox3.Controls.Add(this.chkFR12Band1);
            this.groupBox3.Location = new System.Drawing.Point(6, 494);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(740, 112);
            this.groupBox3.TabIndex = 139;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "NR-FR1[2]";
            // 
            // chkFR12Band20
            // 
            this.chkFR12Band20.AutoSize = true;
            this.chkFR12Band20.Location = new System.Drawing.Point(284, 64);
            this.chkFR12Band20.Name = "chkFR12Band20";
            this.chkFR12Band20.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band20.TabIndex = 19;
            this.chkFR12Band20.Text = "N 84";
            this.chkFR12Band20.UseVisualStyleBackColor = true;
            this.chkFR12Band20.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band19
            // 
            this.chkFR12Band19.AutoSize = true;
            this.chkFR12Band19.Location = new System.Drawing.Point(192, 64);
            this.chkFR12Band19.Name = "chkFR12Band19";
            this.chkFR12Band19.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band19.TabIndex = 18;
            this.chkFR12Band19.Text = "N 83";
            this.chkFR12Band19.UseVisualStyleBackColor = true;
            this.chkFR12Band19.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band18
            // 
            this.chkFR12Band18.AutoSize = true;
            this.chkFR12Band18.Location = new System.Drawing.Point(100, 64);
            this.chkFR12Band18.Name = "chkFR12Band18";
            this.chkFR12Band18.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band18.TabIndex = 17;
            this.chkFR12Band18.Text = "N 82";
            this.chkFR12Band18.UseVisualStyleBackColor = true;
            this.chkFR12Band18.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band17
            // 
            this.chkFR12Band17.AutoSize = true;
            this.chkFR12Band17.Location = new System.Drawing.Point(8, 64);
            this.chkFR12Band17.Name = "chkFR12Band17";
            this.chkFR12Band17.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band17.TabIndex = 16;
            this.chkFR12Band17.Text = "N 81";
            this.chkFR12Band17.UseVisualStyleBackColor = true;
            this.chkFR12Band17.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band16
            // 
            this.chkFR12Band16.AutoSize = true;
            this.chkFR12Band16.Location = new System.Drawing.Point(652, 40);
            this.chkFR12Band16.Name = "chkFR12Band16";
            this.chkFR12Band16.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band16.TabIndex = 15;
            this.chkFR12Band16.Text = "N 80";
            this.chkFR12Band16.UseVisualStyleBackColor = true;
            this.chkFR12Band16.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band15
            // 
            this.chkFR12Band15.AutoSize = true;
            this.chkFR12Band15.Location = new System.Drawing.Point(560, 40);
            this.chkFR12Band15.Name = "chkFR12Band15";
            this.chkFR12Band15.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band15.TabIndex = 14;
            this.chkFR12Band15.Text = "N 79";
            this.chkFR12Band15.UseVisualStyleBackColor = true;
            this.chkFR12Band15.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band14
            // 
            this.chkFR12Band14.AutoSize = true;
            this.chkFR12Band14.Location = new System.Drawing.Point(468, 40);
            this.chkFR12Band14.Name = "chkFR12Band14";
            this.chkFR12Band14.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band14.TabIndex = 13;
            this.chkFR12Band14.Text = "N 78";
            this.chkFR12Band14.UseVisualStyleBackColor = true;
            this.chkFR12Band14.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band13
            // 
            this.chkFR12Band13.AutoSize = true;
            this.chkFR12Band13.Location = new System.Drawing.Point(376, 40);
            this.chkFR12Band13.Name = "chkFR12Band13";
            this.chkFR12Band13.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band13.TabIndex = 12;
            this.chkFR12Band13.Text = "N 77";
            this.chkFR12Band13.UseVisualStyleBackColor = true;
            this.chkFR12Band13.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band12
            // 
            this.chkFR12Band12.AutoSize = true;
            this.chkFR12Band12.Location = new System.Drawing.Point(284, 40);
            this.chkFR12Band12.Name = "chkFR12Band12";
            this.chkFR12Band12.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band12.TabIndex = 11;
            this.chkFR12Band12.Text = "N 76";
            this.chkFR12Band12.UseVisualStyleBackColor = true;
            this.chkFR12Band12.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band11
            // 
            this.chkFR12Band11.AutoSize = true;
            this.chkFR12Band11.Location = new System.Drawing.Point(192, 40);
            this.chkFR12Band11.Name = "chkFR12Band11";
            this.chkFR12Band11.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band11.TabIndex = 10;
            this.chkFR12Band11.Text = "N 75";
            this.chkFR12Band11.UseVisualStyleBackColor = true;
            this.chkFR12Band11.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band10
            // 
            this.chkFR12Band10.AutoSize = true;
            this.chkFR12Band10.Location = new System.Drawing.Point(100, 40);
            this.chkFR12Band10.Name = "chkFR12Band10";
            this.chkFR12Band10.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band10.TabIndex = 9;
            this.chkFR12Band10.Text = "N 74";
            this.chkFR12Band10.UseVisualStyleBackColor = true;
            this.chkFR12Band10.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band9
            // 
            this.chkFR12Band9.AutoSize = true;
            this.chkFR12Band9.Enabled = false;
            this.chkFR12Band9.Location = new System.Drawing.Point(8, 40);
            this.chkFR12Band9.Name = "chkFR12Band9";
            this.chkFR12Band9.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band9.TabIndex = 8;
            this.chkFR12Band9.Text = "N 73";
            this.chkFR12Band9.UseVisualStyleBackColor = true;
            this.chkFR12Band9.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band8
            // 
            this.chkFR12Band8.AutoSize = true;
            this.chkFR12Band8.Enabled = false;
            this.chkFR12Band8.Location = new System.Drawing.Point(652, 16);
            this.chkFR12Band8.Name = "chkFR12Band8";
            this.chkFR12Band8.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band8.TabIndex = 7;
            this.chkFR12Band8.Text = "N 72";
            this.chkFR12Band8.UseVisualStyleBackColor = true;
            this.chkFR12Band8.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band7
            // 
            this.chkFR12Band7.AutoSize = true;
            this.chkFR12Band7.Location = new System.Drawing.Point(560, 16);
            this.chkFR12Band7.Name = "chkFR12Band7";
            this.chkFR12Band7.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band7.TabIndex = 6;
            this.chkFR12Band7.Text = "N 71";
            this.chkFR12Band7.UseVisualStyleBackColor = true;
            this.chkFR12Band7.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band6
            // 
            this.chkFR12Band6.AutoSize = true;
            this.chkFR12Band6.Location = new System.Drawing.Point(468, 16);
            this.chkFR12Band6.Name = "chkFR12Band6";
            this.chkFR12Band6.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band6.TabIndex = 5;
            this.chkFR12Band6.Text = "N 70";
            this.chkFR12Band6.UseVisualStyleBackColor = true;
            this.chkFR12Band6.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band5
            // 
            this.chkFR12Band5.AutoSize = true;
            this.chkFR12Band5.Enabled = false;
            this.chkFR12Band5.Location = new System.Drawing.Point(376, 16);
            this.chkFR12Band5.Name = "chkFR12Band5";
            this.chkFR12Band5.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band5.TabIndex = 4;
            this.chkFR12Band5.Text = "N 69";
            this.chkFR12Band5.UseVisualStyleBackColor = true;
            this.chkFR12Band5.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band4
            // 
            this.chkFR12Band4.AutoSize = true;
            this.chkFR12Band4.Enabled = false;
            this.chkFR12Band4.Location = new System.Drawing.Point(284, 16);
            this.chkFR12Band4.Name = "chkFR12Band4";
            this.chkFR12Band4.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band4.TabIndex = 3;
            this.chkFR12Band4.Text = "N 68";
            this.chkFR12Band4.UseVisualStyleBackColor = true;
            this.chkFR12Band4.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band3
            // 
            this.chkFR12Band3.AutoSize = true;
            this.chkFR12Band3.Location = new System.Drawing.Point(192, 16);
            this.chkFR12Band3.Name = "chkFR12Band3";
            this.chkFR12Band3.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band3.TabIndex = 2;
            this.chkFR12Band3.Text = "N 67";
            this.chkFR12Band3.UseVisualStyleBackColor = true;
            this.chkFR12Band3.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band2
            // 
            this.chkFR12Band2.AutoSize = true;
            this.chkFR12Band2.Location = new System.Drawing.Point(100, 16);
            this.chkFR12Band2.Name = "chkFR12Band2";
            this.chkFR12Band2.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band2.TabIndex = 1;
            this.chkFR12Band2.Text = "N 66";
            this.chkFR12Band2.UseVisualStyleBackColor = true;
            this.chkFR12Band2.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band1
            // 
            this.chkFR12Band1.AutoSize = true;
            this.chkFR12Band1.Location = new System.Drawing.Point(8, 16);
            this.chkFR12Band1.Name = "chkFR12Band1";
            this.chkFR12Band1.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band1.TabIndex = 0;
            this.chkFR12Band1.Text = "N 65";
            this.chkFR12Band1.UseVisualStyleBackColor = true;
            this.chkFR12Band1.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkFR11Band32);
            this.groupBox4.Controls.Add(this.chkFR11Band31);
            this.groupBox4.Controls.Add(this.chkFR11Band30);
            this.groupBox4.Controls.Add(this.chkFR11Band29);
            this.groupBox4.Controls.Add(this.chkFR11Band28);
            this.groupBox4.Controls.Add(this.chkFR11Band27);
            this.groupBox4.Controls.Add(this.chkFR11Band26);
            this.groupBox4.Controls.Add(this.chkFR11Band25);
            this.groupBox4.Controls.Add(this.chkFR11Band24);
            this.groupBox4.Controls.Add(this.chkFR11Band23);
            this.groupBox4.Controls.Add(this.chkFR11Band22);
            this.groupBox4.Controls.Add(this.chkFR11Band21);
            this.groupBox4.Controls.Add(this.chkFR11Band20);
            this.groupBox4.Controls.Add(this.chkFR11Band19);
            this.groupBox4.Controls.Add(this.chkFR11Band18);
            this.groupBox4.Controls.Add(this.chkFR11Band17);
            this.groupBox4.Controls.Add(this.chkFR11Band16);
            this.groupBox4.Controls.Add(this.chkFR11Band15);
            this.groupBox4.Controls.Add(this.chkFR11Band14);
            this.groupBox4.Controls.Add(this.chkFR11Band13);
            this.groupBox4.Controls.Add(this.chkFR11Band12);
            this.groupBox4.Controls.Add(this.chkFR11Band11);
            this.groupBox4.Controls.Add(this.chkFR11Band10);
            this.groupBox4.Controls.Add(this.chkFR11Band9);
            this.groupBox4.Controls.Add(this.chkFR11Band8);
            this.groupBox4.Controls.Add(this.chkFR11Band7);
            this.groupBox4.Controls.Add(this.chkFR11Band6);
            this.groupBox4.Controls.Add(this.chkFR11Band5);
            this.groupBox4.Controls.Add(this.chkFR11Band4);
            this.groupBox4.Controls.Add(this.chkFR11Band3);
            this.groupBox4.Controls.Add(this.chkFR11Band2);
            this.groupBox4.Controls.Add(this.chkFR11Band1);
            this.groupBox4.Location = new System.Drawing.Point(6, 606);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(740, 112);
            this.groupBox4.TabIndex = 140;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "NR-FR1[1]";
            // 
            // chkFR11Band9
            // 
            this.chkFR11Band9.AutoSize = true;
            this.chkFR11Band9.Location = new System.Drawing.Point(8, 40);
            this.chkFR11Band9.Name = "chkFR11Band9";
            this.chkFR11Band9.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band9.TabIndex = 8;
            this.chkFR11Band9.Text = "N 41";
            this.chkFR11Band9.UseVisualStyleBackColor = true;
            this.chkFR11Band9.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band8
            // 
            this.chkFR11Band8.AutoSize = true;
            this.chkFR11Band8.Location = new System.Drawing.Point(652, 16);
            this.chkFR11Band8.Name = "chkFR11Band8";
            this.chkFR11Band8.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band8.TabIndex = 7;
            this.chkFR11Band8.Text = "N 40";
            this.chkFR11Band8.UseVisualStyleBackColor = true;
            this.chkFR11Band8.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band7
            // 
            this.chkFR11Band7.AutoSize = true;
            this.chkFR11Band7.Location = new System.Drawing.Point(560, 16);
            this.chkFR11Band7.Name = "chkFR11Band7";
            this.chkFR11Band7.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band7.TabIndex = 6;
            this.chkFR11Band7.Text = "N 39";
            this.chkFR11Band7.UseVisualStyleBackColor = true;
            this.chkFR11Band7.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band6
            // 
            this.chkFR11Band6.AutoSize = true;
            this.chkFR11Band6.Location = new System.Drawing.Point(468, 16);
            this.chkFR11Band6.Name = "chkFR11Band6";
            this.chkFR11Band6.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band6.TabIndex = 5;
            this.chkFR11Band6.Text = "N 38";
            this.chkFR11Band6.UseVisualStyleBackColor = true;
            this.chkFR11Band6.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band5
            // 
            this.chkFR11Band5.AutoSize = true;
            this.chkFR11Band5.Enabled = false;
            this.chkFR11Band5.Location = new System.Drawing.Point(376, 16);
            this.chkFR11Band5.Name = "chkFR11Band5";
            this.chkFR11Band5.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band5.TabIndex = 4;
            this.chkFR11Band5.Text = "N 37";
            this.chkFR11Band5.UseVisualStyleBackColor = true;
            this.chkFR11Band5.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band4
            // 
            this.chkFR11Band4.AutoSize = true;
            this.chkFR11Band4.Enabled = false;
            this.chkFR11Band4.Location = new System.Drawing.Point(284, 16);
            this.chkFR11Band4.Name = "chkFR11Band4";
            this.chkFR11Band4.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band4.TabIndex = 3;
            this.chkFR11Band4.Text = "N 36";
            this.chkFR11Band4.UseVisualStyleBackColor = true;
            this.chkFR11Band4.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band3
            // 
            this.chkFR11Band3.AutoSize = true;
            this.chkFR11Band3.Enabled = false;
            this.chkFR11Band3.Location = new System.Drawing.Point(192, 16);
            this.chkFR11Band3.Name = "chkFR11Band3";
            this.chkFR11Band3.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band3.TabIndex = 2;
            this.chkFR11Band3.Text = "N 35";
            this.chkFR11Band3.UseVisualStyleBackColor = true;
            this.chkFR11Band3.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band2
            // 
            this.chkFR11Band2.AutoSize = true;
            this.chkFR11Band2.Location = new System.Drawing.Point(100, 16);
            this.chkFR11Band2.Name = "chkFR11Band2";
            this.chkFR11Band2.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band2.TabIndex = 1;
            this.chkFR11Band2.Text = "N 34";
            this.chkFR11Band2.UseVisualStyleBackColor = true;
            this.chkFR11Band2.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band1
            // 
            this.chkFR11Band1.AutoSize = true;
            this.chkFR11Band1.Enabled = false;
            this.chkFR11Band1.Location = new System.Drawing.Point(8, 16);
            this.chkFR11Band1.Name = "chkFR11Band1";
            this.chkFR11Band1.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band1.TabIndex = 0;
            this.chkFR11Band1.Text = "N 33";
            this.chkFR11Band1.UseVisualStyleBackColor = true;
            this.chkFR11Band1.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkFR10Band32);
            this.groupBox5.Controls.Add(this.chkFR10Band31);
            this.groupBox5.Controls.Add(this.chkFR10Band30);
            this.groupBox5.Controls.Add(this.chkFR10Band29);
            this.groupBox5.Controls.Add(this.chkFR10Band26);
            this.groupBox5.Controls.Add(this.chkFR10Band25);
            this.groupBox5.Controls.Add(this.chkFR10Band28);
            this.groupBox5.Controls.Add(this.chkFR10Band27);
            this.groupBox5.Controls.Add(this.chkFR10Band22);
            this.groupBox5.Controls.Add(this.chkFR10Band21);
            this.groupBox5.Controls.Add(this.chkFR10Band24);
            this.groupBox5.Controls.Add(this.chkFR10Band23);
            this.groupBox5.Controls.Add(this.chkFR10Band18);
            this.groupBox5.Controls.Add(this.chkFR10Band17);
            this.groupBox5.Controls.Add(this.chkFR10Band20);
            this.groupBox5.Controls.Add(this.chkFR10Band19);
            this.groupBox5.Controls.Add(this.chkFR10Band16);
            this.groupBox5.Controls.Add(this.chkFR10Band15);
            this.groupBox5.Controls.Add(this.chkFR10Band14);
            this.groupBox5.Controls.Add(this.chkFR10Band13);
            this.groupBox5.Controls.Add(this.chkFR10Band8);
            this.groupBox5.Controls.Add(this.chkFR10Band7);
            this.groupBox5.Controls.Add(this.chkFR10Band12);
            this.groupBox5.Controls.Add(this.chkFR10Band11);
            this.groupBox5.Controls.Add(this.chkFR10Band10);
            this.groupBox5.Controls.Add(this.chkFR10Band9);
            this.groupBox5.Controls.Add(this.chkFR10Band6);
            this.groupBox5.Controls.Add(this.chkFR10Band5);
            this.groupBox5.Controls.Add(this.chkFR10Band4);
            this.groupBox5.Controls.Add(this.chkFR10Band3);
            this.groupBox5.Controls.Add(this.chkFR10Band2);
            this.groupBox5.Controls.Add(this.chkFR10Band1);
            this.groupBox5.Location = new System.Drawing.Point(750, 80);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(480, 160);
            this.groupBox5.TabIndex = 141;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "NR-FR1[0]";
            // 
            // chkFR10Band26
            // 
            this.chkFR10Band26.AutoSize = true;
            this.chkFR10Band26.Location = new System.Drawing.Point(88, 112);
            this.chkFR10Band26.Name = "chkFR10Band26";
            this.chkFR10Band26.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band26.TabIndex = 27;
            this.chkFR10Band26.Text = "N 26";
            this.chkFR10Band26.UseVisualStyleBackColor = true;
            this.chkFR10Band26.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band25
            // 
            this.chkFR10Band25.AutoSize = true;
            this.chkFR10Band25.Location = new System.Drawing.Point(8, 112);
            this.chkFR10Band25.Name = "chkFR10Band25";
            this.chkFR10Band25.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band25.TabIndex = 26;
            this.chkFR10Band25.Text = "N 25";
            this.chkFR10Band25.UseVisualStyleBackColor = true;
            this.chkFR10Band25.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band28
            // 
            this.chkFR10Band28.AutoSize = true;
            this.chkFR10Band28.Location = new System.Drawing.Point(248, 112);
            this.chkFR10Band28.Name = "chkFR10Band28";
            this.chkFR10Band28.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band28.TabIndex = 25;
            this.chkFR10Band28.Text = "N 28";
            this.chkFR10Band28.UseVisualStyleBackColor = true;
            this.chkFR10Band28.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band27
            // 
            this.chkFR10Band27.AutoSize = true;
            this.chkFR10Band27.Enabled = false;
            this.chkFR10Band27.Location = new System.Drawing.Point(168, 112);
            this.chkFR10Band27.Name = "chkFR10Band27";
            this.chkFR10Band27.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band27.TabIndex = 24;
            this.chkFR10Band27.Text = "N 27";
            this.chkFR10Band27.UseVisualStyleBackColor = true;
            this.chkFR10Band27.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band22
            // 
            this.chkFR10Band22.AutoSize = true;
            this.chkFR10Band22.Enabled = false;
            this.chkFR10Band22.Location = new System.Drawing.Point(248, 88);
            this.chkFR10Band22.Name = "chkFR10Band22";
            this.chkFR10Band22.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band22.TabIndex = 23;
            this.chkFR10Band22.Text = "N 22";
            this.chkFR10Band22.UseVisualStyleBackColor = true;
            this.chkFR10Band22.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band21
            // 
            this.chkFR10Band21.AutoSize = true;
            this.chkFR10Band21.Enabled = false;
            this.chkFR10Band21.Location = new System.Drawing.Point(168, 88);
            this.chkFR10Band21.Name = "chkFR10Band21";
            this.chkFR10Band21.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band21.TabIndex = 22;
            this.chkFR10Band21.Text = "N 21";
            this.chkFR10Band21.UseVisualStyleBackColor = true;
            this.chkFR10Band21.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band24
            // 
            this.chkFR10Band24.AutoSize = true;
            this.chkFR10Band24.Location = new System.Drawing.Point(408, 88);
            this.chkFR10Band24.Name = "chkFR10Band24";
            this.chkFR10Band24.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band24.TabIndex = 21;
            this.chkFR10Band24.Text = "N 24";
            this.chkFR10Band24.UseVisualStyleBackColor = true;
            this.chkFR10Band24.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band23
            // 
            this.chkFR10Band23.AutoSize = true;
            this.chkFR10Band23.Enabled = false;
            this.chkFR10Band23.Location = new System.Drawing.Point(328, 88);
            this.chkFR10Band23.Name = "chkFR10Band23";
            this.chkFR10Band23.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band23.TabIndex = 20;
            this.chkFR10Band23.Text = "N 23";
            this.chkFR10Band23.UseVisualStyleBackColor = true;
            this.chkFR10Band23.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band18
            // 
            this.chkFR10Band18.AutoSize = true;
            this.chkFR10Band18.Location = new System.Drawing.Point(408, 64);
            this.chkFR10Band18.Name = "chkFR10Band18";
            this.chkFR10Band18.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band18.TabIndex = 19;
            this.chkFR10Band18.Text = "N 18";
            this.chkFR10Band18.UseVisualStyleBackColor = true;
            this.chkFR10Band18.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band17
            // 
            this.chkFR10Band17.AutoSize = true;
            this.chkFR10Band17.Enabled = false;
            this.chkFR10Band17.Location = new System.Drawing.Point(328, 64);
            this.chkFR10Band17.Name = "chkFR10Band17";
            this.chkFR10Band17.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band17.TabIndex = 18;
            this.chkFR10Band17.Text = "N 17";
            this.chkFR10Band17.UseVisualStyleBackColor = true;
            this.chkFR10Band17.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band20
            // 
            this.chkFR10Band20.AutoSize = true;
            this.chkFR10Band20.Location = new System.Drawing.Point(88, 88);
            this.chkFR10Band20.Name = "chkFR10Band20";
            this.chkFR10Band20.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band20.TabIndex = 17;
            this.chkFR10Band20.Text = "N 20";
            this.chkFR10Band20.UseVisualStyleBackColor = true;
            this.chkFR10Band20.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band19
            // 
            this.chkFR10Band19.AutoSize = true;
            this.chkFR10Band19.Enabled = false;
            this.chkFR10Band19.Location = new System.Drawing.Point(8, 88);
            this.chkFR10Band19.Name = "chkFR10Band19";
            this.chkFR10Band19.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band19.TabIndex = 16;
            this.chkFR10Band19.Text = "N 19";
            this.chkFR10Band19.UseVisualStyleBackColor = true;
            this.chkFR10Band19.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band16
            // 
            this.chkFR10Band16.AutoSize = true;
            this.chkFR10Band16.Enabled = false;
            this.chkFR10Band16.Location = new System.Drawing.Point(248, 64);
            this.chkFR10Band16.Name = "chkFR10Band16";
            this.chkFR10Band16.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band16.TabIndex = 15;
            this.chkFR10Band16.Text = "N 16";
            this.chkFR10Band16.UseVisualStyleBackColor = true;
            this.chkFR10Band16.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band15
            // 
            this.chkFR10Band15.AutoSize = true;
            this.chkFR10Band15.Enabled = false;
            this.chkFR10Band15.Location = new System.Drawing.Point(168, 64);
            this.chkFR10Band15.Name = "chkFR10Band15";
            this.chkFR10Band15.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band15.TabIndex = 14;
            this.chkFR10Band15.Text = "N 15";
            this.chkFR10Band15.UseVisualStyleBackColor = true;
            this.chkFR10Band15.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band14
            // 
            this.chkFR10Band14.AutoSize = true;
            this.chkFR10Band14.Location = new System.Drawing.Point(88, 64);
            this.chkFR10Band14.Name = "chkFR10Band14";
            this.chkFR10Band14.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band14.TabIndex = 13;
            this.chkFR10Band14.Text = "N 14";
            this.chkFR10Band14.UseVisualStyleBackColor = true;
            this.chkFR10Band14.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band13
            // 
            this.chkFR10Band13.AutoSize = true;
            this.chkFR10Band13.Location = new System.Drawing.Point(8, 64);
            this.chkFR10Band13.Name = "chkFR10Band13";
            this.chkFR10Band13.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band13.TabIndex = 12;
            this.chkFR10Band13.Text = "N 13";
            this.chkFR10Band13.UseVisualStyleBackColor = true;
            this.chkFR10Band13.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band8
            // 
            this.chkFR10Band8.AutoSize = true;
            this.chkFR10Band8.Location = new System.Drawing.Point(88, 40);
            this.chkFR10Band8.Name = "chkFR10Band8";
            this.chkFR10Band8.Size = new System.Drawing.Size(47, 18);
            this.chkFR10Band8.TabIndex = 11;
            this.chkFR10Band8.Text = "N 8";
            this.chkFR10Band8.UseVisualStyleBackColor = true;
            this.chkFR10Band8.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band7
            // 
            this.chkFR10Band7.AutoSize = true;
            this.chkFR10Band7.Location = new System.Drawing.Point(8, 40);
            this.chkFR10Band7.Name = "chkFR10Band7";
            this.chkFR10Band7.Size = new System.Drawing.Size(47, 18);
            this.chkFR10Band7.TabIndex = 10;
            this.chkFR10Band7.Text = "N 7";
            this.chkFR10Band7.UseVisualStyleBackColor = true;
            this.chkFR10Band7.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band12
            // 
            this.chkFR10Band12.AutoSize = true;
            this.chkFR10Band12.Location = new System.Drawing.Point(408, 40);
            this.chkFR10Band12.Name = "chkFR10Band12";
            this.chkFR10Band12.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band12.TabIndex = 9;
            this.chkFR10Band12.Text = "N 12";
            this.chkFR10Band12.UseVisualStyleBackColor = true;
            this.chkFR10Band12.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band11
            // 
            this.chkFR10Band11.AutoSize = true;
            this.chkFR10Band11.Enabled = false;
            this.chkFR10Band11.Location = new System.Drawing.Point(328, 40);
            this.chkFR10Band11.Name = "chkFR10Band11";
            this.chkFR10Band11.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band11.TabIndex = 8;
            this.chkFR10Band11.Text = "N 11";
            this.chkFR10Band11.UseVisualStyleBackColor = true;
            this.chkFR10Band11.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band10
            // 
            this.chkFR10Band10.AutoSize = true;
            this.chkFR10Band10.Enabled = false;
            this.chkFR10Band10.Location = new System.Drawing.Point(248, 40);
            this.chkFR10Band10.Name = "chkFR10Band10";
            this.chkFR10Band10.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band10.TabIndex = 7;
            this.chkFR10Band10.Text = "N 10";
            this.chkFR10Band10.UseVisualStyleBackColor = true;
            this.chkFR10Band10.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band9
            // 
            this.chkFR10Band9.AutoSize = true;
            this.chkFR10Band9.Enabled = false;
            this.chkFR10Band9.Location = new System.Drawing.Point(168, 40);
            this.chkFR10Band9.Name = "chkFR10Band9";
            this.chkFR10Band9.Size = new System.Drawing.Size(47, 18);
            this.chkFR10Band9.TabIndex = 6;
            this.chkFR10Band9.Text = "N 9";
            this.chkFR10Band9.UseVisualStyleBackColor = true;
            this.chkFR10Band9.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band6
            // 
            this.chkFR10Band6.AutoSize = true;
            this.chkFR10Band6.Enabled = false;
            this.chkFR10Band6.Location = new System.Drawing.Point(408, 16);
            this.chkFR10Band6.Name = "chkFR10Band6";
            this.chkFR10Band6.Size = new System.Drawing.Size(47, 18);
            this.chkFR10Band6.TabIndex = 5;
            this.chkFR10Band6.Text = "N 6";
            this.chkFR10Band6.UseVisualStyleBackColor = true;
            this.chkFR10Band6.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band5
            // 
            this.chkFR10Band5.AutoSize = true;
            this.chkFR10Band5.Location = new System.Drawing.Point(328, 16);
            this.chkFR10Band5.Name = "chkFR10Band5";
            this.chkFR10Band5.Size = new System.Drawing.Size(47, 18);
            this.chkFR10Band5.TabIndex = 4;
            this.chkFR10Band5.Text = "N 5";
            this.chkFR10Band5.UseVisualStyleBackColor = true;
            this.chkFR10Band5.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band4
            // 
            this.chkFR10Band4.AutoSize = true;
            this.chkFR10Band4.Enabled = false;
            this.chkFR10Band4.Location = new System.Drawing.Point(248, 16);
            this.chkFR10Band4.Name = "chkFR10Band4";
            this.chkFR10Band4.Size = new System.Drawing.Size(47, 18);
            this.chkFR10Band4.TabIndex = 3;
            this.chkFR10Band4.Text = "N 4";
            this.chkFR10Band4.UseVisualStyleBackColor = true;
            this.chkFR10Band4.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band3
            // 
            this.chkFR10Band3.AutoSize = true;
            this.chkFR10Band3.Location = new System.Drawing.Point(168, 16);
            this.chkFR10Band3.Name = "chkFR10Band3";
            this.chkFR10Band3.Size = new System.Drawing.Size(47, 18);
            this.chkFR10Band3.TabIndex = 2;
            this.chkFR10Band3.Text = "N 3";
            this.chkFR10Band3.UseVisualStyleBackColor = true;
            this.chkFR10Band3.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band2
            // 
            this.chkFR10Band2.AutoSize = true;
            this.chkFR10Band2.Location = new System.Drawing.Point(88, 16);
            this.chkFR10Band2.Name = "chkFR10Band2";
            this.chkFR10Band2.Size = new System.Drawing.Size(47, 18);
            this.chkFR10Band2.TabIndex = 1;
            this.chkFR10Band2.Text = "N 2";
            this.chkFR10Band2.UseVisualStyleBackColor = true;
            this.chkFR10Band2.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band1
            // 
            this.chkFR10Band1.AutoSize = true;
            this.chkFR10Band1.Location = new System.Drawing.Point(8, 16);
            this.chkFR10Band1.Name = "chkFR10Band1";
            this.chkFR10Band1.Size = new System.Drawing.Size(47, 18);
            this.chkFR10Band1.TabIndex = 0;
            this.chkFR10Band1.Text = "N 1";
            this.chkFR10Band1.UseVisualStyleBackColor = true;
            this.chkFR10Band1.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkFR2Band7);
            this.groupBox6.Controls.Add(this.chkFR2Band6);
            this.groupBox6.Controls.Add(this.chkFR2Band5);
            this.groupBox6.Controls.Add(this.chkFR2Band4);
            this.groupBox6.Controls.Add(this.chkFR2Band3);
            this.groupBox6.Controls.Add(this.chkFR2Band2);
            this.groupBox6.Controls.Add(this.chkFR2Band1);
            this.groupBox6.Location = new System.Drawing.Point(750, 240);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(480, 64);
            this.groupBox6.TabIndex = 142;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "NR-FR2";
            // 
            // chkFR2Band5
            // 
            this.chkFR2Band5.AutoSize = true;
            this.chkFR2Band5.Location = new System.Drawing.Point(328, 16);
            this.chkFR2Band5.Name = "chkFR2Band5";
            this.chkFR2Band5.Size = new System.Drawing.Size(61, 18);
            this.chkFR2Band5.TabIndex = 4;
            this.chkFR2Band5.Text = "N 261";
            this.chkFR2Band5.UseVisualStyleBackColor = true;
            this.chkFR2Band5.CheckedChanged += new System.EventHandler(this.chkFR2Band_CheckedChanged);
            // 
            // chkFR2Band4
            // 
            this.chkFR2Band4.AutoSize = true;
            this.chkFR2Band4.Location = new System.Drawing.Point(248, 16);
            this.chkFR2Band4.Name = "chkFR2Band4";
            this.chkFR2Band4.Size = new System.Drawing.Size(61, 18);
            this.chkFR2Band4.TabIndex = 3;
            this.chkFR2Band4.Text = "N 260";
            this.chkFR2Band4.UseVisualStyleBackColor = true;
            this.chkFR2Band4.CheckedChanged += new System.EventHandler(this.chkFR2Band_CheckedChanged);
            // 
            // chkFR2Band3
            // 
            this.chkFR2Band3.AutoSize = true;
            this.chkFR2Band3.Location = new System.Drawing.Point(168, 16);
            this.chkFR2Band3.Name = "chkFR2Band3";
            this.chkFR2Band3.Size = new System.Drawing.Size(61, 18);
            this.chkFR2Band3.TabIndex = 2;
            this.chkFR2Band3.Text = "N 259";
            this.chkFR2Band3.UseVisualStyleBackColor = true;
            this.chkFR2Band3.CheckedChanged += new System.EventHandler(this.chkFR2Band_CheckedChanged);
            // 
            // chkFR2Band2
            // 
            this.chkFR2Band2.AutoSize = true;
            this.chkFR2Band2.Location = new System.Drawing.Point(88, 16);
            this.chkFR2Band2.Name = "chkFR2Band2";
            this.chkFR2Band2.Size = new System.Drawing.Size(61, 18);
            this.chkFR2Band2.TabIndex = 1;
            this.chkFR2Band2.Text = "N 258";
            this.chkFR2Band2.UseVisualStyleBackColor = true;
            this.chkFR2Band2.CheckedChanged += new System.EventHandler(this.chkFR2Band_CheckedChanged);
            // 
            // chkFR2Band1
            // 
            this.chkFR2Band1.AutoSize = true;
            this.chkFR2Band1.Location = new System.Drawing.Point(8, 16);
            this.chkFR2Band1.Name = "chkFR2Band1";
            this.chkFR2Band1.Size = new System.Drawing.Size(61, 18);
            this.chkFR2Band1.TabIndex = 0;
            this.chkFR2Band1.Text = "N 257";
            this.chkFR2Band1.UseVisualStyleBackColor = true;
            this.chkFR2Band1.CheckedChanged += new System.EventHandler(this.chkFR2Band_CheckedChanged);
            // 
            // Combox_Mode
            // 
            this.Combox_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combox_Mode.FormattingEnabled = true;
            this.Combox_Mode.Items.AddRange(new object[] {
            "00 GSM network",
            "01 UMTS network",
            "02 Dual mode (2G/3G, auto)",
            "03 Dual mode (2G/3G, GSM preferred)",
            "04 Dual mode (2G/3G, UMTS preferred)",
            "05 LTE network",
            "06 Dual mode (2G/4G, auto)",
            "07 Dual mode (2G/4G, GSM preferred)",
            "08 Dual mode (2G/4G, LTE preferred)",
            "09 Dual mode (3G/4G, auto)",
            "10 Dual mode (3G/4G, UMTS preferred)",
            "11 Dual mode (3G/4G, LTE preferred)",
            "12 Triple mode (2G/3G/4G, auto)",
            "13 Triple mode (2G/3G/4G, GSM preferred)",
            "14 Triple mode (2G/3G/4G, UMTS preferred)",
            "15 Triple mode (2G/3G/4G, LTE preferred)",
            "16 5GS network",
            "17 Dual mode (4G/5G, auto)",
            "18 Dual mode (4G/5G, LTE preferred)",
            "19 Dual mode (4G/5G, 5GS preferred)",
            "20 Triple mode (3G/4G/5G, auto)",
            "21 Triple mode (3G/4G/5G, UMTS preferred)",
            "22 Triple mode (3G/4G/5G, LTE preferred)",
            "23 Triple mode (3G/4G/5G, 5GS preferred)",
            "24 Quadruple mode (2G/3G/4G/5G, auto)",
            "25 Quadruple mode (2G/3G/4G/5G, GSM preferred)",
            "26 Quadruple mode (2G/3G/4G/5G, UMTS preferred)",
            "27 Quadruple mode (2G/3G/4G/5G, LTE preferred)",
            "28 Quadruple mode (2G/3G/4G/5G, 5GS preferred)"});
            this.Combox_Mode.Location = new System.Drawing.Point(780, 52);
            this.Combox_Mode.Name = "Combox_Mode";
            this.Combox_Mode.Size = new System.Drawing.Size(300, 22);
            this.Combox_Mode.TabIndex = 144;
            this.Combox_Mode.SelectedIndexChanged += new System.EventHandler(this.Combox_Mode_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(687, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 14);
            this.label4.TabIndex = 143;
            this.label4.Text = "NetWorkMode：";
            // 
            // chkFR10Band30
            // 
            this.chkFR10Band30.AutoSize = true;
            this.chkFR10Band30.Location = new System.Drawing.Point(408, 112);
            this.chkFR10Band30.Name = "chkFR10Band30";
            this.chkFR10Band30.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band30.TabIndex = 29;
            this.chkFR10Band30.Text = "N 30";
            this.chkFR10Band30.UseVisualStyleBackColor = true;
            this.chkFR10Band30.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band29
            // 
            this.chkFR10Band29.AutoSize = true;
            this.chkFR10Band29.Location = new System.Drawing.Point(328, 112);
            this.chkFR10Band29.Name = "chkFR10Band29";
            this.chkFR10Band29.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band29.TabIndex = 28;
            this.chkFR10Band29.Text = "N 29";
            this.chkFR10Band29.UseVisualStyleBackColor = true;
            this.chkFR10Band29.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band32
            // 
            this.chkFR10Band32.AutoSize = true;
            this.chkFR10Band32.Enabled = false;
            this.chkFR10Band32.Location = new System.Drawing.Point(88, 136);
            this.chkFR10Band32.Name = "chkFR10Band32";
            this.chkFR10Band32.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band32.TabIndex = 31;
            this.chkFR10Band32.Text = "N 32";
            this.chkFR10Band32.UseVisualStyleBackColor = true;
            this.chkFR10Band32.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR10Band31
            // 
            this.chkFR10Band31.AutoSize = true;
            this.chkFR10Band31.Enabled = false;
            this.chkFR10Band31.Location = new System.Drawing.Point(8, 136);
            this.chkFR10Band31.Name = "chkFR10Band31";
            this.chkFR10Band31.Size = new System.Drawing.Size(54, 18);
            this.chkFR10Band31.TabIndex = 30;
            this.chkFR10Band31.Text = "N 31";
            this.chkFR10Band31.UseVisualStyleBackColor = true;
            this.chkFR10Band31.CheckedChanged += new System.EventHandler(this.chkFR10Band_CheckedChanged);
            // 
            // chkFR2Band6
            // 
            this.chkFR2Band6.AutoSize = true;
            this.chkFR2Band6.Location = new System.Drawing.Point(408, 16);
            this.chkFR2Band6.Name = "chkFR2Band6";
            this.chkFR2Band6.Size = new System.Drawing.Size(61, 18);
            this.chkFR2Band6.TabIndex = 5;
            this.chkFR2Band6.Text = "N 262";
            this.chkFR2Band6.UseVisualStyleBackColor = true;
            this.chkFR2Band6.CheckedChanged += new System.EventHandler(this.chkFR2Band_CheckedChanged);
            // 
            // chkFR2Band7
            // 
            this.chkFR2Band7.AutoSize = true;
            this.chkFR2Band7.Location = new System.Drawing.Point(8, 40);
            this.chkFR2Band7.Name = "chkFR2Band7";
            this.chkFR2Band7.Size = new System.Drawing.Size(61, 18);
            this.chkFR2Band7.TabIndex = 6;
            this.chkFR2Band7.Text = "N 263";
            this.chkFR2Band7.UseVisualStyleBackColor = true;
            this.chkFR2Band7.CheckedChanged += new System.EventHandler(this.chkFR2Band_CheckedChanged);
            // 
            // chkFR12Band24
            // 
            this.chkFR12Band24.AutoSize = true;
            this.chkFR12Band24.Enabled = false;
            this.chkFR12Band24.Location = new System.Drawing.Point(652, 64);
            this.chkFR12Band24.Name = "chkFR12Band24";
            this.chkFR12Band24.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band24.TabIndex = 23;
            this.chkFR12Band24.Text = "N 88";
            this.chkFR12Band24.UseVisualStyleBackColor = true;
            this.chkFR12Band24.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band23
            // 
            this.chkFR12Band23.AutoSize = true;
            this.chkFR12Band23.Enabled = false;
            this.chkFR12Band23.Location = new System.Drawing.Point(560, 64);
            this.chkFR12Band23.Name = "chkFR12Band23";
            this.chkFR12Band23.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band23.TabIndex = 22;
            this.chkFR12Band23.Text = "N 87";
            this.chkFR12Band23.UseVisualStyleBackColor = true;
            this.chkFR12Band23.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band22
            // 
            this.chkFR12Band22.AutoSize = true;
            this.chkFR12Band22.Location = new System.Drawing.Point(468, 64);
            this.chkFR12Band22.Name = "chkFR12Band22";
            this.chkFR12Band22.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band22.TabIndex = 21;
            this.chkFR12Band22.Text = "N 86";
            this.chkFR12Band22.UseVisualStyleBackColor = true;
            this.chkFR12Band22.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band21
            // 
            this.chkFR12Band21.AutoSize = true;
            this.chkFR12Band21.Location = new System.Drawing.Point(376, 64);
            this.chkFR12Band21.Name = "chkFR12Band21";
            this.chkFR12Band21.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band21.TabIndex = 20;
            this.chkFR12Band21.Text = "N 85";
            this.chkFR12Band21.UseVisualStyleBackColor = true;
            this.chkFR12Band21.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band32
            // 
            this.chkFR12Band32.AutoSize = true;
            this.chkFR12Band32.Location = new System.Drawing.Point(652, 88);
            this.chkFR12Band32.Name = "chkFR12Band32";
            this.chkFR12Band32.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band32.TabIndex = 31;
            this.chkFR12Band32.Text = "N 96";
            this.chkFR12Band32.UseVisualStyleBackColor = true;
            this.chkFR12Band32.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band31
            // 
            this.chkFR12Band31.AutoSize = true;
            this.chkFR12Band31.Location = new System.Drawing.Point(560, 88);
            this.chkFR12Band31.Name = "chkFR12Band31";
            this.chkFR12Band31.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band31.TabIndex = 30;
            this.chkFR12Band31.Text = "N 95";
            this.chkFR12Band31.UseVisualStyleBackColor = true;
            this.chkFR12Band31.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band30
            // 
            this.chkFR12Band30.AutoSize = true;
            this.chkFR12Band30.Location = new System.Drawing.Point(468, 88);
            this.chkFR12Band30.Name = "chkFR12Band30";
            this.chkFR12Band30.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band30.TabIndex = 29;
            this.chkFR12Band30.Text = "N 94";
            this.chkFR12Band30.UseVisualStyleBackColor = true;
            this.chkFR12Band30.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band29
            // 
            this.chkFR12Band29.AutoSize = true;
            this.chkFR12Band29.Location = new System.Drawing.Point(376, 88);
            this.chkFR12Band29.Name = "chkFR12Band29";
            this.chkFR12Band29.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band29.TabIndex = 28;
            this.chkFR12Band29.Text = "N 93";
            this.chkFR12Band29.UseVisualStyleBackColor = true;
            this.chkFR12Band29.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band28
            // 
            this.chkFR12Band28.AutoSize = true;
            this.chkFR12Band28.Location = new System.Drawing.Point(284, 88);
            this.chkFR12Band28.Name = "chkFR12Band28";
            this.chkFR12Band28.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band28.TabIndex = 27;
            this.chkFR12Band28.Text = "N 92";
            this.chkFR12Band28.UseVisualStyleBackColor = true;
            this.chkFR12Band28.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band27
            // 
            this.chkFR12Band27.AutoSize = true;
            this.chkFR12Band27.Location = new System.Drawing.Point(192, 88);
            this.chkFR12Band27.Name = "chkFR12Band27";
            this.chkFR12Band27.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band27.TabIndex = 26;
            this.chkFR12Band27.Text = "N 91";
            this.chkFR12Band27.UseVisualStyleBackColor = true;
            this.chkFR12Band27.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band26
            // 
            this.chkFR12Band26.AutoSize = true;
            this.chkFR12Band26.Location = new System.Drawing.Point(100, 88);
            this.chkFR12Band26.Name = "chkFR12Band26";
            this.chkFR12Band26.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band26.TabIndex = 25;
            this.chkFR12Band26.Text = "N 90";
            this.chkFR12Band26.UseVisualStyleBackColor = true;
            this.chkFR12Band26.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR12Band25
            // 
            this.chkFR12Band25.AutoSize = true;
            this.chkFR12Band25.Location = new System.Drawing.Point(8, 88);
            this.chkFR12Band25.Name = "chkFR12Band25";
            this.chkFR12Band25.Size = new System.Drawing.Size(54, 18);
            this.chkFR12Band25.TabIndex = 24;
            this.chkFR12Band25.Text = "N 89";
            this.chkFR12Band25.UseVisualStyleBackColor = true;
            this.chkFR12Band25.CheckedChanged += new System.EventHandler(this.chkFR12Band_CheckedChanged);
            // 
            // chkFR11Band16
            // 
            this.chkFR11Band16.AutoSize = true;
            this.chkFR11Band16.Location = new System.Drawing.Point(652, 40);
            this.chkFR11Band16.Name = "chkFR11Band16";
            this.chkFR11Band16.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band16.TabIndex = 15;
            this.chkFR11Band16.Text = "N 48";
            this.chkFR11Band16.UseVisualStyleBackColor = true;
            this.chkFR11Band16.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band15
            // 
            this.chkFR11Band15.AutoSize = true;
            this.chkFR11Band15.Location = new System.Drawing.Point(560, 40);
            this.chkFR11Band15.Name = "chkFR11Band15";
            this.chkFR11Band15.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band15.TabIndex = 14;
            this.chkFR11Band15.Text = "N 47";
            this.chkFR11Band15.UseVisualStyleBackColor = true;
            this.chkFR11Band15.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band14
            // 
            this.chkFR11Band14.AutoSize = true;
            this.chkFR11Band14.Location = new System.Drawing.Point(468, 40);
            this.chkFR11Band14.Name = "chkFR11Band14";
            this.chkFR11Band14.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band14.TabIndex = 13;
            this.chkFR11Band14.Text = "N 46";
            this.chkFR11Band14.UseVisualStyleBackColor = true;
            this.chkFR11Band14.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band13
            // 
            this.chkFR11Band13.AutoSize = true;
            this.chkFR11Band13.Enabled = false;
            this.chkFR11Band13.Location = new System.Drawing.Point(376, 40);
            this.chkFR11Band13.Name = "chkFR11Band13";
            this.chkFR11Band13.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band13.TabIndex = 12;
            this.chkFR11Band13.Text = "N 45";
            this.chkFR11Band13.UseVisualStyleBackColor = true;
            this.chkFR11Band13.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band12
            // 
            this.chkFR11Band12.AutoSize = true;
            this.chkFR11Band12.Enabled = false;
            this.chkFR11Band12.Location = new System.Drawing.Point(284, 40);
            this.chkFR11Band12.Name = "chkFR11Band12";
            this.chkFR11Band12.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band12.TabIndex = 11;
            this.chkFR11Band12.Text = "N 44";
            this.chkFR11Band12.UseVisualStyleBackColor = true;
            this.chkFR11Band12.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band11
            // 
            this.chkFR11Band11.AutoSize = true;
            this.chkFR11Band11.Enabled = false;
            this.chkFR11Band11.Location = new System.Drawing.Point(192, 40);
            this.chkFR11Band11.Name = "chkFR11Band11";
            this.chkFR11Band11.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band11.TabIndex = 10;
            this.chkFR11Band11.Text = "N 43";
            this.chkFR11Band11.UseVisualStyleBackColor = true;
            this.chkFR11Band11.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band10
            // 
            this.chkFR11Band10.AutoSize = true;
            this.chkFR11Band10.Enabled = false;
            this.chkFR11Band10.Location = new System.Drawing.Point(100, 40);
            this.chkFR11Band10.Name = "chkFR11Band10";
            this.chkFR11Band10.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band10.TabIndex = 9;
            this.chkFR11Band10.Text = "N 42";
            this.chkFR11Band10.UseVisualStyleBackColor = true;
            this.chkFR11Band10.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band32
            // 
            this.chkFR11Band32.AutoSize = true;
            this.chkFR11Band32.Enabled = false;
            this.chkFR11Band32.Location = new System.Drawing.Point(652, 88);
            this.chkFR11Band32.Name = "chkFR11Band32";
            this.chkFR11Band32.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band32.TabIndex = 31;
            this.chkFR11Band32.Text = "N 64";
            this.chkFR11Band32.UseVisualStyleBackColor = true;
            this.chkFR11Band32.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band31
            // 
            this.chkFR11Band31.AutoSize = true;
            this.chkFR11Band31.Enabled = false;
            this.chkFR11Band31.Location = new System.Drawing.Point(560, 88);
            this.chkFR11Band31.Name = "chkFR11Band31";
            this.chkFR11Band31.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band31.TabIndex = 30;
            this.chkFR11Band31.Text = "N 63";
            this.chkFR11Band31.UseVisualStyleBackColor = true;
            this.chkFR11Band31.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band30
            // 
            this.chkFR11Band30.AutoSize = true;
            this.chkFR11Band30.Enabled = false;
            this.chkFR11Band30.Location = new System.Drawing.Point(468, 88);
            this.chkFR11Band30.Name = "chkFR11Band30";
            this.chkFR11Band30.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band30.TabIndex = 29;
            this.chkFR11Band30.Text = "N 62";
            this.chkFR11Band30.UseVisualStyleBackColor = true;
            this.chkFR11Band30.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band29
            // 
            this.chkFR11Band29.AutoSize = true;
            this.chkFR11Band29.Enabled = false;
            this.chkFR11Band29.Location = new System.Drawing.Point(376, 88);
            this.chkFR11Band29.Name = "chkFR11Band29";
            this.chkFR11Band29.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band29.TabIndex = 28;
            this.chkFR11Band29.Text = "N 61";
            this.chkFR11Band29.UseVisualStyleBackColor = true;
            this.chkFR11Band29.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band28
            // 
            this.chkFR11Band28.AutoSize = true;
            this.chkFR11Band28.Enabled = false;
            this.chkFR11Band28.Location = new System.Drawing.Point(284, 88);
            this.chkFR11Band28.Name = "chkFR11Band28";
            this.chkFR11Band28.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band28.TabIndex = 27;
            this.chkFR11Band28.Text = "N 60";
            this.chkFR11Band28.UseVisualStyleBackColor = true;
            this.chkFR11Band28.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band27
            // 
            this.chkFR11Band27.AutoSize = true;
            this.chkFR11Band27.Enabled = false;
            this.chkFR11Band27.Location = new System.Drawing.Point(192, 88);
            this.chkFR11Band27.Name = "chkFR11Band27";
            this.chkFR11Band27.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band27.TabIndex = 26;
            this.chkFR11Band27.Text = "N 59";
            this.chkFR11Band27.UseVisualStyleBackColor = true;
            this.chkFR11Band27.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band26
            // 
            this.chkFR11Band26.AutoSize = true;
            this.chkFR11Band26.Enabled = false;
            this.chkFR11Band26.Location = new System.Drawing.Point(100, 88);
            this.chkFR11Band26.Name = "chkFR11Band26";
            this.chkFR11Band26.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band26.TabIndex = 25;
            this.chkFR11Band26.Text = "N 58";
            this.chkFR11Band26.UseVisualStyleBackColor = true;
            this.chkFR11Band26.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band25
            // 
            this.chkFR11Band25.AutoSize = true;
            this.chkFR11Band25.Enabled = false;
            this.chkFR11Band25.Location = new System.Drawing.Point(8, 88);
            this.chkFR11Band25.Name = "chkFR11Band25";
            this.chkFR11Band25.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band25.TabIndex = 24;
            this.chkFR11Band25.Text = "N 57";
            this.chkFR11Band25.UseVisualStyleBackColor = true;
            this.chkFR11Band25.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band24
            // 
            this.chkFR11Band24.AutoSize = true;
            this.chkFR11Band24.Enabled = false;
            this.chkFR11Band24.Location = new System.Drawing.Point(652, 64);
            this.chkFR11Band24.Name = "chkFR11Band24";
            this.chkFR11Band24.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band24.TabIndex = 23;
            this.chkFR11Band24.Text = "N 56";
            this.chkFR11Band24.UseVisualStyleBackColor = true;
            this.chkFR11Band24.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band23
            // 
            this.chkFR11Band23.AutoSize = true;
            this.chkFR11Band23.Enabled = false;
            this.chkFR11Band23.Location = new System.Drawing.Point(560, 64);
            this.chkFR11Band23.Name = "chkFR11Band23";
            this.chkFR11Band23.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band23.TabIndex = 22;
            this.chkFR11Band23.Text = "N 55";
            this.chkFR11Band23.UseVisualStyleBackColor = true;
            this.chkFR11Band23.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band22
            // 
            this.chkFR11Band22.AutoSize = true;
            this.chkFR11Band22.Enabled = false;
            this.chkFR11Band22.Location = new System.Drawing.Point(468, 64);
            this.chkFR11Band22.Name = "chkFR11Band22";
            this.chkFR11Band22.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band22.TabIndex = 21;
            this.chkFR11Band22.Text = "N 54";
            this.chkFR11Band22.UseVisualStyleBackColor = true;
            this.chkFR11Band22.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band21
            // 
            this.chkFR11Band21.AutoSize = true;
            this.chkFR11Band21.Location = new System.Drawing.Point(376, 64);
            this.chkFR11Band21.Name = "chkFR11Band21";
            this.chkFR11Band21.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band21.TabIndex = 20;
            this.chkFR11Band21.Text = "N 53";
            this.chkFR11Band21.UseVisualStyleBackColor = true;
            this.chkFR11Band21.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band20
            // 
            this.chkFR11Band20.AutoSize = true;
            this.chkFR11Band20.Enabled = false;
            this.chkFR11Band20.Location = new System.Drawing.Point(284, 64);
            this.chkFR11Band20.Name = "chkFR11Band20";
            this.chkFR11Band20.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band20.TabIndex = 19;
            this.chkFR11Band20.Text = "N 52";
            this.chkFR11Band20.UseVisualStyleBackColor = true;
            this.chkFR11Band20.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band19
            // 
            this.chkFR11Band19.AutoSize = true;
            this.chkFR11Band19.Location = new System.Drawing.Point(192, 64);
            this.chkFR11Band19.Name = "chkFR11Band19";
            this.chkFR11Band19.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band19.TabIndex = 18;
            this.chkFR11Band19.Text = "N 51";
            this.chkFR11Band19.UseVisualStyleBackColor = true;
            this.chkFR11Band19.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band18
            // 
            this.chkFR11Band18.AutoSize = true;
            this.chkFR11Band18.Location = new System.Drawing.Point(100, 64);
            this.chkFR11Band18.Name = "chkFR11Band18";
            this.chkFR11Band18.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band18.TabIndex = 17;
            this.chkFR11Band18.Text = "N 50";
            this.chkFR11Band18.UseVisualStyleBackColor = true;
            this.chkFR11Band18.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR11Band17
            // 
            this.chkFR11Band17.AutoSize = true;
            this.chkFR11Band17.Enabled = false;
            this.chkFR11Band17.Location = new System.Drawing.Point(8, 64);
            this.chkFR11Band17.Name = "chkFR11Band17";
            this.chkFR11Band17.Size = new System.Drawing.Size(54, 18);
            this.chkFR11Band17.TabIndex = 16;
            this.chkFR11Band17.Text = "N 49";
            this.chkFR11Band17.UseVisualStyleBackColor = true;
            this.chkFR11Band17.CheckedChanged += new System.EventHandler(this.chkFR11Band_CheckedChanged);
            // 
            // chkFR13Band6
            // 
            this.chkFR13Band6.AutoSize = true;
            this.chkFR13Band6.Location = new System.Drawing.Point(468, 16);
            this.chkFR13Band6.Name = "chkFR13Band6";
            this.chkFR13Band6.Size = new System.Drawing.Size(61, 18);
            this.chkFR13Band6.TabIndex = 12;
            this.chkFR13Band6.Text = "N 102";
            this.chkFR13Band6.UseVisualStyleBackColor = true;
            this.chkFR13Band6.CheckedChanged += new System.EventHandler(this.chkFR13Band_CheckedChanged);
            // 
            // chkFR13Band5
            // 
            this.chkFR13Band5.AutoSize = true;
            this.chkFR13Band5.Location = new System.Drawing.Point(376, 16);
            this.chkFR13Band5.Name = "chkFR13Band5";
            this.chkFR13Band5.Size = new System.Drawing.Size(61, 18);
            this.chkFR13Band5.TabIndex = 11;
            this.chkFR13Band5.Text = "N 101";
            this.chkFR13Band5.UseVisualStyleBackColor = true;
            this.chkFR13Band5.CheckedChanged += new System.EventHandler(this.chkFR13Band_CheckedChanged);
            // 
            // chkFR13Band4
            // 
            this.chkFR13Band4.AutoSize = true;
            this.chkFR13Band4.Enabled = false;
            this.chkFR13Band4.Location = new System.Drawing.Point(284, 16);
            this.chkFR13Band4.Name = "chkFR13Band4";
            this.chkFR13Band4.Size = new System.Drawing.Size(61, 18);
            this.chkFR13Band4.TabIndex = 10;
            this.chkFR13Band4.Text = "N 100";
            this.chkFR13Band4.UseVisualStyleBackColor = true;
            this.chkFR13Band4.CheckedChanged += new System.EventHandler(this.chkFR13Band_CheckedChanged);
            // 
            // chkFR13Band3
            // 
            this.chkFR13Band3.AutoSize = true;
            this.chkFR13Band3.Location = new System.Drawing.Point(192, 16);
            this.chkFR13Band3.Name = "chkFR13Band3";
            this.chkFR13Band3.Size = new System.Drawing.Size(54, 18);
            this.chkFR13Band3.TabIndex = 9;
            this.chkFR13Band3.Text = "N 99";
            this.chkFR13Band3.UseVisualStyleBackColor = true;
            this.chkFR13Band3.CheckedChanged += new System.EventHandler(this.chkFR13Band_CheckedChanged);
            // 
            // chkFR13Band2
            // 
            this.chkFR13Band2.AutoSize = true;
            this.chkFR13Band2.Location = new System.Drawing.Point(100, 16);
            this.chkFR13Band2.Name = "chkFR13Band2";
            this.chkFR13Band2.Size = new System.Drawing.Size(54, 18);
            this.chkFR13Band2.TabIndex = 8;
            this.chkFR13Band2.Text = "N 98";
            this.chkFR13Band2.UseVisualStyleBackColor = true;
            this.chkFR13Band2.CheckedChanged += new System.EventHandler(this.chkFR13Band_CheckedChanged);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1240, 745);
            this.Controls.Add(this.Combox_Mode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gbxltebandext);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pBox);
            this.Controls.Add(this.lvwMsg);
            this.Controls.Add(this.gbxFlag);
            this.Controls.Add(this.gbxsrv);
            this.Controls.Add(this.gbxroamingConfig);
            this.Controls.Add(this.gbxLTEBANDL);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbxUMTS);
            this.Controls.Add(this.gbxGSM);
            this.Controls.Add(this.txtWriteBand);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.txtReadBand);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.gbxMode);
            this.Controls.Add(this.pictureBox_com);
            this.Controls.Add(this.lblserialPort);
            this.Controls.Add(this.menuStrips);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Band修改工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.gbxMode.ResumeLayout(false);
            this.gbxMode.PerformLayout();
            this.gbxGSM.ResumeLayout(false);
            this.gbxGSM.PerformLayout();
            this.gbxUMTS.ResumeLayout(false);
            this.gbxUMTS.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxLTEBANDL.ResumeLayout(false);
            this.gbxLTEBANDL.PerformLayout();
            this.gbxroamingConfig.ResumeLayout(false);
            this.gbxroamingConfig.PerformLayout();
            this.gbxsrv.ResumeLayout(false);
            this.gbxsrv.PerformLayout();
            this.gbxFlag.ResumeLayout(false);
            this.gbxFlag.PerformLayout();
            this.menuStrips.ResumeLayout(false);
            this.menuStrips.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_com)).EndInit();
            this.gbxltebandext.ResumeLayout(false);
            this.gbxltebandext.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
