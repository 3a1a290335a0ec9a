/*
 * Sets a form's title-bar icon from a named image. The image is written to a temporary PNG file,
 * converted to a 16-pixel ICO file with Png2Icon, and the result is loaded.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows;

namespace Spirit.Utils.Common
{
    /// <summary>
    /// 窗体图标帮助类
    /// </summary>
    public class FormIconHelper
    {
        private FormIconHelper() { }

        public static void Set(Form frm, string imageKey)
        {
            // Any exception along the way is swallowed by the empty catch and leaves the form's
            // current icon in place.
            try
            {
                System.Drawing.Image img = Spirit.Images.ImagesFactory.GetImage(imageKey);
                string tempDirectory = System.IO.Path.GetTempPath(), tempPngPath, tempIconPath;
                tempPngPath = System.IO.Path.Combine(tempDirectory, new Guid().ToString() + ".png");
                tempDirectory = System.IO.Path.GetTempPath();
                tempIconPath = System.IO.Path.Combine(tempDirectory, new Guid().ToString() + ".ico");
                img.Save(tempPngPath, ImageFormat.Png);
                if (Png2Icon.ConvertPNGToIcon(tempPngPath, tempIconPath, 16, true))
                {
                    if (File.Exists(tempIconPath))
                    {
                        frm.Icon = new System.Drawing.Icon(tempIconPath);
                    }
                }
            }
            catch { }
        }
    }
}
