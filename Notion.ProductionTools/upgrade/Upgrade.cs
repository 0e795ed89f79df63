using System;
using System.IO;

namespace Notion.ProductionTools.upgrade
{
    /// <summary>
    /// 在线升级
    /// </summary>
    public static partial class Upgrade
    {
        /// <summary>
        /// 升级时旧文件移入的文件夹 (exe 旁 old\)
        /// </summary>
        public static string OldPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "old"); }
        }

        /// <summary>
        /// 删除上次升级留下的旧文件
        /// </summary>
        public static void Deloldpath()
        {
            if (Directory.Exists(OldPath))
                Directory.Delete(OldPath, true);
        }
    }
}
