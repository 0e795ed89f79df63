/*
 * Keeps key/value settings as add elements in an appSettings XML file under the program's config
 * folder. When the file is absent, it starts from an empty document built in memory. Each read and
 * write reloads the file under one shared lock, and each write saves it again, so this process
 * holds no cached copy.
 */
using System;
using System.IO;
using System.Xml;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 系统配置: 读写 exe 旁的 config\&lt;程序&gt;\SystemConfig.xml
    /// &lt;configuration&gt;&lt;appSettings&gt;&lt;add key="..." value="..." /&gt;&lt;/appSettings&gt;&lt;/configuration&gt;
    /// </summary>
    public static class SystemConfig
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 配置文件夹名, 默认为程序名 (FuncTestTools 用 Global.supportProgram)
        /// </summary>
        public static string ProgramName = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);

        public static string FileName
        {
            // The path is recomputed on every access, so changing ProgramName redirects later
            // reads and writes: ProgramName Foo gives the base directory plus
            // config\Foo\SystemConfig.xml.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", ProgramName, "SystemConfig.xml"); }
        }

        /// <summary>
        /// 读配置; addIfMissing 为 true 时, 缺少的键以默认值写入文件
        /// </summary>
        public static string GetConfigData(string key, string defaultValue, bool addIfMissing = false)
        {
            lock (locker)
            {
                XmlDocument doc = Load();
                XmlElement node = Find(doc, key);
                if (node != null)
                    return node.GetAttribute("value");
                // The missing key is written while this thread still holds the lock. C# locks are
                // re-entrant for the same thread, so the nested lock in WriteConfigData does not
                // block.
                if (addIfMissing)
                    WriteConfigData(key, defaultValue, true);
                return defaultValue;
            }
        }

        public static int GetConfigData(string key, int defaultValue)
        {
            int value;
            // A stored value that is not an integer falls back to the default: abc with default 5
            // returns 5. This overload never adds missing keys.
            return int.TryParse(GetConfigData(key, defaultValue.ToString()), out value) ? value : defaultValue;
        }

        /// <summary>
        /// 写配置; addIfMissing 为 true 时, 缺少的键会被添加
        /// </summary>
        public static bool WriteConfigData(string key, string value, bool addIfMissing)
        {
            lock (locker)
            {
                XmlDocument doc = Load();
                XmlElement node = Find(doc, key);
                if (node == null)
                {
                    if (!addIfMissing)
                        return false;
                    node = doc.CreateElement("add");
                    node.SetAttribute("key", key);
                    // Requires the root element to contain an appSettings child, which the
                    // document built by Load always has.
                    doc.DocumentElement["appSettings"].AppendChild(node);
                }
                node.SetAttribute("value", value ?? string.Empty);
                // The folder is created before saving, because a first write can happen before
                // config\<program> exists.
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                doc.Save(FileName);
                return true;
            }
        }

        private static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(FileName))
                doc.Load(FileName);
            else
                doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings /></configuration>");
            return doc;
        }

        private static XmlElement Find(XmlDocument doc, string key)
        {
            // Searches add elements anywhere in the document and returns the first match, so with
            // duplicate keys only the first one is read or updated.
            foreach (XmlElement node in doc.GetElementsByTagName("add"))
                if (node.GetAttribute("key") == key)
                    return node;
            return null;
        }
    }
}
