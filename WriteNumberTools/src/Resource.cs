/*
 * Loads each image once from a PNG embedded in the assembly, through static readonly fields set
 * when the class is first used.
 */
using System.Drawing;
using System.Reflection;

namespace WriteNumberTools
{
    /// <summary>
    /// 程序图片 (Resources\*.png, 嵌入程序集; 占位图)
    /// </summary>
    internal static class Resource
    {
        public static readonly Bitmap redLed = Load("redLed");
        public static readonly Bitmap greenLed = Load("greenLed");
        public static readonly Bitmap succ_cn = Load("succ_cn");
        public static readonly Bitmap succ_en = Load("succ_en");
        public static readonly Bitmap fail_cn = Load("fail_cn");
        public static readonly Bitmap fail_en = Load("fail_en");

        private static Bitmap Load(string name)
        {
            // If no resource has this name, the Bitmap constructor throws, and the whole class
            // fails to initialize.
            return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WriteNumberTools.Resources." + name + ".png"));
        }
    }
}
