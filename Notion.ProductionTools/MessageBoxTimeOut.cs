/*
 * Shows a message box that closes itself after a timeout. Show calls MessageBoxTimeoutW in user32.
 * Only when that library or entry point cannot be loaded does it fall back to ShowForm. ShowForm
 * builds a similar window and runs its own message loop until a button or the timer closes it.
 * Both paths report a timeout as DialogResult.None.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 超时自动关闭的消息框: Windows 上为 user32 MessageBoxTimeout, 无 user32 时为同样的窗体
    /// </summary>
    public static class MessageBoxTimeOut
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "MessageBoxTimeoutW")]
        private static extern int MessageBoxTimeout(IntPtr hwnd, string text, string caption, uint type, short language, int milliseconds);

        public static DialogResult Show(string text, string caption, int timeout, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            try
            {
                // The WinForms button, icon and option enums hold the same numbers as the Windows
                // MessageBox flags, so OR-ing them passes them straight through. timeout is in
                // milliseconds.
                int r = MessageBoxTimeout(IntPtr.Zero, text, caption, (uint)buttons | (uint)icon | (uint)defaultButton | (uint)options, 0, timeout);
                // A return of 32000 becomes None. Other returns are Win32 button ids, which match
                // DialogResult values; for example, 6 is Yes.
                return r == 32000 ? DialogResult.None : (DialogResult)r;
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return ShowForm(text, caption, timeout, buttons);
            }
        }

        private static DialogResult ShowForm(string text, string caption, int timeout, MessageBoxButtons buttons)
        {
            using (Form form = new Form { Text = caption, Width = 320, Height = 140, StartPosition = FormStartPosition.CenterScreen, TopMost = true, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                form.Controls.Add(new Label { Text = text, Left = 12, Top = 12, Width = 290 });
                // Any button set not listed here, such as AbortRetryIgnore, gets a single OK
                // button.
                DialogResult[] results = buttons == MessageBoxButtons.YesNoCancel ? new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                    : buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel } : new[] { DialogResult.OK };
                for (int i = 0; i < results.Length; i++)
                {
                    // Clicking sets the form's DialogResult from the button, and the handler then
                    // closes the form so Application.Run returns.
                    Button button = new Button { Text = results[i].ToString(), DialogResult = results[i], Left = 12 + i * 95, Top = 60, Width = 85 };
                    button.Click += (s, e) => form.Close();
                    form.Controls.Add(button);
                }
                // Interval must be positive, so a zero or negative timeout closes the form after
                // about 1 ms.
                Timer timer = new Timer { Interval = Math.Max(1, timeout) };
                timer.Tick += (s, e) => { timer.Stop(); form.DialogResult = DialogResult.None; form.Close(); };
                timer.Start();
                // 如 MessageBoxTimeoutW(IntPtr.Zero, ...): 无属主, 不是模态框, 不禁用本程序的窗体; 调用线程被中止时框随之关闭
                Application.Run(form);
                timer.Dispose();
                return form.DialogResult;
            }
        }
    }
}
