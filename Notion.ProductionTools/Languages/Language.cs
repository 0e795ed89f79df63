/*
 * Loads interface texts by reflection. Load takes a text object and picks the Chinese or English
 * folder beside the exe from Global.languageType. For each JSON file, it copies the entries of the
 * object named after the text class into the public string fields of the same name. LoadMenu does
 * this for the menu texts and the message texts.
 */
using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Notion.ProductionTools.AllEnum;

namespace Notion.ProductionTools.Languages
{
    /// <summary>
    /// 语言文字: 从 exe 旁 Languages\&lt;Chinese|English&gt;\*.json 读取
    /// 每个文件 { "MeunLan": { "menuFile": "文件", ... }, "MsgLan": { ... } }
    /// </summary>
    public partial class Language
    {
        public MeunLan menuLan = new MeunLan();
        public MsgLan msgLan = new MsgLan();

        public void LoadMenu()
        {
            Load(menuLan);
            Load(msgLan);
        }

        /// <summary>
        /// 按类名把各 json 文件中的文字填进 lan 的 string 字段
        /// </summary>
        protected void Load(object lan)
        {
            string name = lan.GetType().Name;
            // Only English selects the English folder; any other language value reads Chinese.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages",
                Global.languageType == LanguageType.English ? "English" : "Chinese");
            if (!Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "*.json"))
            {
                // Files are read in GetFiles order, so a key found in several files keeps the
                // value from the last file read.
                JObject texts = JObject.Parse(File.ReadAllText(file))[name] as JObject;
                if (texts == null)
                    continue;
                foreach (var text in texts)
                {
                    FieldInfo field = lan.GetType().GetField(text.Key);
                    if (field != null && field.FieldType == typeof(string))
                        field.SetValue(lan, (string)text.Value);
                }
            }
        }
    }

    /// <summary>
    /// 菜单文字
    /// </summary>
    public partial class MeunLan
    {
    }

    /// <summary>
    /// 提示信息文字
    /// </summary>
    public partial class MsgLan
    {
    }
}
