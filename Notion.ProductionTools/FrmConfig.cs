/*
 * Dialog that lists every key/value pair from the add elements of the settings file in a grid;
 * only the values can be edited. On OK it writes back the changed values. The constructor builds
 * the controls and then loads the file. After saving, OKClick fires before the dialog closes with
 * OK, so subscribers can reload settings while the dialog is still open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 同步配置: 显示设置文件 (SystemConfig.FileName) 中的全部设置, 保存修改; 确定后触发 OKClick, 由调用者重新读取设置
    /// </summary>
    public class FrmConfig : Form
    {
        public delegate void OKEvent(object sender, EventArgs e);
        /// <summary>
        /// 设置已保存
        /// </summary>
        public event OKEvent OKClick;

        private DataGridView dgvConfig;
        private Button btnOK;
        private Button btnCancel;

        public FrmConfig()
        {
            InitializeComponent();
            LoadConfig();
        }

        private void InitializeComponent()
        {
            this.dgvConfig = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            // dgvConfig
            this.dgvConfig.Location = new Point(12, 12);
            this.dgvConfig.Size = new Size(460, 300);
            this.dgvConfig.AllowUserToAddRows = false;
            this.dgvConfig.AllowUserToDeleteRows = false;
            this.dgvConfig.RowHeadersVisible = false;
            this.dgvConfig.Columns.Add("key", "Key");
            this.dgvConfig.Columns.Add("value", "Value");
            this.dgvConfig.Columns[0].ReadOnly = true;
            this.dgvConfig.Columns[0].Width = 170;
            this.dgvConfig.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // btnOK
            this.btnOK.Location = new Point(316, 322);
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.Location = new Point(397, 322);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            // FrmConfig
            this.ClientSize = new Size(484, 357);
            this.Controls.Add(this.dgvConfig);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = string.IsNullOrEmpty(Global.language.menuLan.AsyncConfig) ? "Config" : Global.language.menuLan.AsyncConfig;
        }

        /// <summary>
        /// 读出设置文件的全部键值
        /// </summary>
        private void LoadConfig()
        {
            // A missing file leaves the grid empty, and OK then saves nothing.
            if (!File.Exists(SystemConfig.FileName))
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(SystemConfig.FileName);
            foreach (XmlElement node in doc.GetElementsByTagName("add"))
                dgvConfig.Rows.Add(node.GetAttribute("key"), node.GetAttribute("value"));
        }

        /// <summary>
        /// 保存修改过的设置, 通知调用者
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvConfig.EndEdit();
            foreach (DataGridViewRow row in dgvConfig.Rows)
            {
                string key = Convert.ToString(row.Cells[0].Value);
                string value = Convert.ToString(row.Cells[1].Value);
                // A value is written only when it differs from what GetConfigData returns; the
                // edited value is passed as the default.
                if (SystemConfig.GetConfigData(key, value) != value)
                    SystemConfig.WriteConfigData(key, value, true);
            }
            if (OKClick != null)
                OKClick(this, EventArgs.Empty);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
