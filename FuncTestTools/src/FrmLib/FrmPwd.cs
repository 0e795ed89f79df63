/*
 * Shows a small dialog, built entirely in code, that asks for a password and compares it with the
 * ConfigPassword setting. OK closes with DialogResult.OK only after a match, storing the typed
 * text in Passwd; a mismatch shows a red message and keeps the dialog open. Cancel or Esc closes
 * with DialogResult.Cancel and leaves Passwd as it was passed in, so callers must check
 * DialogResult.
 */
using System;
using System.Windows.Forms;
using Notion.ProductionTools;

namespace FuncTestTools.FrmLib
{
    /// <summary>
    /// 设置密码框: 密码为设置 ConfigPassword (未设置时为空); 打开时填入上次输入的密码
    /// </summary>
    public class FrmPwd : Form
    {
        private readonly TextBox txtPwd;
        private readonly Label lblMsg;

        /// <summary>
        /// 输入的密码 (确定后)
        /// </summary>
        public string Passwd { get; set; }

        public FrmPwd(string passwd)
        {
            // null is stored as an empty string, and that value also prefills the box.
            Passwd = passwd ?? string.Empty;
            Text = "Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(260, 100);
            Controls.Add(new Label { Text = "密码:", Left = 12, Top = 15, Width = 50 });
            txtPwd = new TextBox { Left = 65, Top = 12, Width = 180, UseSystemPasswordChar = true, Text = Passwd };
            lblMsg = new Label { Left = 12, Top = 40, Width = 240, ForeColor = System.Drawing.Color.Red };
            // btnOK has no DialogResult of its own, so Enter (AcceptButton) also goes through the
            // check in BtnOK_Click.
            Button btnOK = new Button { Text = "确定", Left = 65, Top = 65, Width = 80 };
            Button btnCancel = new Button { Text = "取消", Left = 165, Top = 65, Width = 80, DialogResult = DialogResult.Cancel };
            btnOK.Click += BtnOK_Click;
            Controls.AddRange(new Control[] { txtPwd, lblMsg, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The setting is read on every click, so a changed ConfigPassword applies without
            // reopening the dialog.
            if (txtPwd.Text != SystemConfig.GetConfigData("ConfigPassword", string.Empty))
            {
                lblMsg.Text = "密码错误!";
                txtPwd.SelectAll();
                txtPwd.Focus();
                return;
            }
            Passwd = txtPwd.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
