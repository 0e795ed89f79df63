/*
 * Loads the status-light and result images once from PNG files embedded in the assembly, with
 * Chinese and English versions, and holds them in static fields.
 */
using System.Drawing;
using System.Reflection;

namespace FuncTestTools
{
    /// <summary>
    /// 程序图片 (Resources\*.png 嵌入程序集; 空白占位图): 状态灯与测试结果图
    /// </summary>
    internal static class Resource
    {
        public static readonly Bitmap redLed = Load("redLed");
        public static readonly Bitmap greenLed = Load("greenLed");
        public static readonly Bitmap normal = Load("normal");
        public static readonly Bitmap going_cn = Load("going_cn");
        public static readonly Bitmap going_en = Load("going_en");
        public static readonly Bitmap succ_cn = Load("succ_cn");
        public static readonly Bitmap succ_en = Load("succ_en");
        public static readonly Bitmap fail_cn = Load("fail_cn");
        public static readonly Bitmap fail_en = Load("fail_en");

        private static Bitmap Load(string name)
        {
            // The manifest name is "FuncTestTools.Resources." plus the name plus ".png", for
            // example "FuncTestTools.Resources.redLed.png".
            return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("FuncTestTools.Resources." + name + ".png"));
        }
    }
}
