/*
 * Upgrades the tool's files from a web address or folder that holds an upgrade.json manifest.
 * Update reads the manifest version and stops if it is not newer than currentVersion. Otherwise it
 * downloads every listed file into new\. It then swaps each file into the tool folder, moving any
 * existing copy into old\ with a timestamp suffix.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;

namespace Notion.ProductionTools.upgrade
{
    public static partial class Upgrade
    {
        /// <summary>
        /// 在线升级: 升级地址 (网址, 或共享/本地文件夹, 相对路径以工具文件夹 Global.workPath 为准) 下的 upgrade.json
        /// {"version": "1.0.0.2", "files": ["FuncTestTools.exe", ...]} 的版本高于 currentVersion 时, 下载各文件,
        /// 把工具文件夹中的旧文件移入 old\ (下次启动时 Deloldpath 删除), 新文件放到原处; 重启后生效
        /// </summary>
        public static bool Update(string address, string currentVersion, ref string msg)
        {
            try
            {
                string baseDir = string.IsNullOrEmpty(Global.workPath) ? AppDomain.CurrentDomain.BaseDirectory : Global.workPath;
                string oldDir = Path.Combine(baseDir, "old");
                Uri uri;
                // A relative address is resolved against the tool folder and turned into a file
                // URI, so WebClient reads local and shared folders the same way as web addresses.
                if (!Uri.TryCreate(address, UriKind.Absolute, out uri))
                    uri = new Uri(Path.GetFullPath(Path.Combine(baseDir, address)));
                // The trailing slash is normalised so file names can be appended directly.
                string root = uri.AbsoluteUri.TrimEnd('/') + "/";
                using (WebClient client = new WebClient())
                {
                    JObject manifest = JObject.Parse(client.DownloadString(root + "upgrade.json"));
                    Version latest = new Version((string)manifest["version"]);
                    if (latest <= new Version(currentVersion))
                    {
                        msg = "Already the latest version: " + currentVersion;
                        return true;
                    }
                    string newDir = Path.Combine(baseDir, "new");
                    Directory.CreateDirectory(newDir);
                    // All downloads finish before any file in the tool folder is touched, so a
                    // failed download leaves the installed files as they were.
                    foreach (JToken file in manifest["files"])
                        client.DownloadFile(root + (string)file, Path.Combine(newDir, Path.GetFileName((string)file)));
                    Directory.CreateDirectory(oldDir);
                    foreach (JToken file in manifest["files"])
                    {
                        string name = Path.GetFileName((string)file);
                        string target = Path.Combine(baseDir, name);
                        if (File.Exists(target))
                            File.Move(target, Path.Combine(oldDir, name + "." + DateTime.Now.ToString("yyyyMMddHHmmss")));
                        File.Move(Path.Combine(newDir, name), target);
                    }
                    Directory.Delete(newDir, true);
                    msg = "Upgraded to " + latest + ", please restart the tool";
                    return true;
                }
            }
            catch (Exception ex)
            {
                msg = "Upgrade fail: " + ex.Message;
                return false;
            }
        }
    }
}
