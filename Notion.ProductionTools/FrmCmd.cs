/*
 * Lets the operator send one AT command at a time to the module and read the reply. Each send runs
 * on a background thread through a new PlatService for Global.platformType. The result is posted
 * back to the form's thread and appended to a read-only log.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Notion.ProductionTools.Service;

namespace Notion.ProductionTools
{
    /// <summary>
    /// AT 指令窗口: 在 Global.serialsConfig.portName 上发送一条 AT 指令, 显示模块的应答
    /// </summary>
    public class FrmCmd : Form
    {
        private TextBox txtCmd;
        private Button btnSend;
        private TextBox txtResult;

        public FrmCmd()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtCmd = new TextBox();
            this.btnSend = new Button();
            this.txtResult = new TextBox();
            this.SuspendLayout();
            // 
            // txtCmd
            // 
            this.txtCmd.Location = new Point(12, 12);
            this.txtCmd.Name = "txtCmd";
            this.txtCmd.Size = new Size(380, 21);
            this.txtCmd.Text = "AT";
            this.txtCmd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // btnSend
            // 
            this.btnSend.Location = new Point(400, 11);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(72, 23);
            this.btnSend.Text = "Send";
            this.btnSend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSend.Click += new EventHandler(this.BtnSend_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new Point(12, 42);
            this.txtResult.Name = "txtResult";
            this.txtResult.Multiline = true;
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = ScrollBars.Vertical;
            this.txtResult.Size = new Size(460, 300);
            this.txtResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // FrmCmd
            // 
            this.AcceptButton = this.btnSend;
            this.ClientSize = new Size(484, 354);
            this.Controls.Add(this.txtCmd);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtResult);
            this.Name = "FrmCmd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AT Command [" + Global.serialsConfig.portName + "]";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 发送指令 (后台线程), 应答追加到结果框
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            string cmd = txtCmd.Text.Trim();
            // Blank commands are ignored.
            if (cmd.Length == 0)
                return;
            // The button stays disabled until the answer is shown, so only one command is in
            // flight at a time.
            btnSend.Enabled = false;
            AppendText(">> " + cmd);
            Thread thread = new Thread(new ThreadStart(() =>
            {
                string response = string.Empty;
                string msg = string.Empty;
                bool ok = new PlatService(Global.platformType).SendAT(cmd, ref response, ref msg);
                // The reply comes first, if there is one, then OK on success or msg on failure; a
                // reply "X" with success shows "X" and then "OK".
                string answer = (response.Length > 0 ? response + Environment.NewLine : string.Empty) + (ok ? "OK" : msg);
                try
                {
                    BeginInvoke(new EventHandler((s, a) =>
                    {
                        AppendText(answer);
                        btnSend.Enabled = true;
                        txtCmd.SelectAll();
                        txtCmd.Focus();
                    }));
                }
                catch (InvalidOperationException)
                {
                    // 应答到达前窗口已关闭 (已释放): 不再显示
                }
            }));
            // This is a background thread, so a pending command does not keep the process alive on
            // exit.
            thread.IsBackground = true;
            thread.Start();
        }

        private void AppendText(string text)
        {
            // "\r\n" is turned into "\n" first so it is not doubled, then each "\n" becomes the
            // system new line; "a\r\nb\n" ends up as "a" and "b" on their own lines.
            txtResult.AppendText(text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine) + Environment.NewLine);
        }
    }
}
