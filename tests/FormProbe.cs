/*
 * Reflection helpers for tests. Get reads a form's private instance field, Call invokes a method
 * by name, and WaitUntil polls a condition every 50 ms. WaitUntil also runs Application.DoEvents
 * so that the form's queued messages are handled during the wait.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// 测试中看窗体: 私有字段, 调私有方法, 边处理界面消息边等
    /// </summary>
    public static class FormProbe
    {
        public static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static object Call(Form form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(form, args);
        }

        public static bool WaitUntil(Func<bool> done, int seconds = 20)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(50))
            {
                Application.DoEvents();
                if (done())
                    return true;
            }
            return false;
        }
    }
}
