using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace Spirit.Utils.Common
{
    /// <summary>
    /// png图片转icon格式
    /// </summary>
    public class Png2Icon
    {
        private Png2Icon() { }

        /// <summary>
        /// PNG格式图像转ICO格式图像，原图像将按比例缩放
        /// </summary>
        /// <param name="inputPath">原始图像路径（必须是PNG格式）</param>
        /// <param name="outputPath">输出路径</param>
        /// <param name="size">目标图像的大小（长宽相等）</param>
        /// <param name="preserveAspectRatio">是否保持长宽比例</param>
        /// <returns>转换成功与否</returns>
        public static bool ConvertPNGToIcon(string inputPath, string outputPath, int size = 256, bool preserveAspectRatio = true)
        {
            using (var input = new FileStream(inputPath, FileMode.Open))
            using (var output = new FileStream(outputPath, FileMode.Create))
            {
                return ConvertPNGToIcon(input, output, size, preserveAspectRatio);
            }
        }

        /// <summary>
        /// PNG格式图像转ICO格式图像，原图像将按比例缩放
        /// </summary>
        /// <param name="input">原始图像输入流（必须是PNG格式）</param>
        /// <param name="output">目标图像输出流</param>
        /// <param name="size">目标图像的大小（长宽相等）</param>
        /// <param name="preserveAspectRatio">是否保持长宽比例</param>
        /// <returns>转换成功与否</returns>
        public static bool ConvertPNGToIcon(Stream input, Stream output, int size = 16, bool preserveAspectRatio = false)
        {
            // The input must be an image that Image.FromStream can decode; otherwise it throws.
            Bitmap bmp = (Bitmap)Image.FromStream(input);
            if (bmp != null)
            {
                int width, height;
                if (preserveAspectRatio)
                {
                    width = size;
                    // Height follows the source ratio, e.g. a 32x16 source at size 16 becomes
                    // 16x8.
                    height = (int)((double)bmp.Height / bmp.Width * size);
                }
                else
                {
                    width = height = size;
                }
                var newBmp = new Bitmap(bmp, new System.Drawing.Size(width, height));
                if (newBmp != null)
                {
                    using (MemoryStream msPng = new MemoryStream())
                    {
                        newBmp.Save(msPng, ImageFormat.Png);
                        BinaryWriter bw = new BinaryWriter(output);
                        if (output != null && bw != null)
                        {
                            // Writes an ICO file with one image whose data is the PNG itself: a
                            // 6-byte header, one 16-byte directory entry, then the PNG bytes.
                            bw.Write((byte)0); //idReserved: Reserved	WORD (low byte)
                            bw.Write((byte)0); //idReserved: Reserved	WORD (high byte)
                            bw.Write((short)1); // idType: Resource type, 1 for icons	WORD
                            bw.Write((short)1); // idCount: Number of images	WORD
                            // A size of 256 casts to 0, which the ICO format reads as 256 pixels.
                            bw.Write((byte)width);// bWidth: Width, in pixels, of the image	BYTE
                            bw.Write((byte)height); //bHeight: Height, in pixels, of the image	BYTE
                            bw.Write((byte)0); //bColorCount: Number of colors in image (0 if >=8bpp)	BYTE
                            bw.Write((byte)0); //bReserved: Reserved	BYTE
                            bw.Write((short)0); //wPlanes: Number of color planes	WORD
                            bw.Write((short)32); //wBitCount: Bits per pixel	WORD
                            // The byte count must equal the PNG length exactly, or readers cut off
                            // or overrun the image.
                            bw.Write((int)msPng.Length); //dwBytesInRes: How many bytes in this resource?	DWORD
                            // 22 = 6-byte header + 16-byte entry, so the PNG starts right after
                            // the directory.
                            bw.Write(22); //dwImageOffset: Where in the file is this image?	DWORD
                            bw.Write(msPng.ToArray());
                            bw.Flush();
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }
    }
}
