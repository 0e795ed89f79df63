/*
 * Takes one snapshot from a network camera by downloading the image at the configured
 * CameraAddress. The image is saved into a Camera folder under the work path, with a millisecond
 * timestamp in the file name.
 */
using System;
using System.IO;
using System.Net;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 拍灯相机 (网络相机): 从设置 CameraAddress 的快照地址 (如 http://127.0.0.1:18082/snapshot) 取一张图,
    /// 存为工作文件夹 (Global.workPath, 即 exe 所在文件夹) 下的 Camera\led_时间.bmp
    /// </summary>
    public static class Camera
    {
        /// <summary>
        /// 拍一张; 成功时 result 为图片路径, 失败时为错误信息
        /// </summary>
        public static bool Capture(ref string result)
        {
            string address = SystemConfig.GetConfigData("CameraAddress", string.Empty);
            if (string.IsNullOrEmpty(address))
            {
                result = "CameraAddress is not configured";
                return false;
            }
            try
            {
                // Falls back to the exe folder when workPath is empty; CreateDirectory does
                // nothing when the folder already exists.
                string dir = Path.Combine(string.IsNullOrEmpty(Global.workPath) ? AppDomain.CurrentDomain.BaseDirectory : Global.workPath, "Camera");
                Directory.CreateDirectory(dir);
                // The fff part gives millisecond resolution, so two captures in the same second
                // get different names. The .bmp extension is fixed whatever format the camera
                // sends.
                string path = Path.Combine(dir, "led_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp");
                using (WebClient client = new WebClient())
                    client.DownloadFile(address, path);
                Global.logger.Info("Camera: " + path);
                result = path;
                return true;
            }
            catch (Exception ex)
            {
                result = "Camera capture fail: " + ex.Message;
                return false;
            }
        }
    }
}
