using System.Drawing;

namespace Spirit.Images
{
    /// <summary>
    /// 图标资源：任何键都返回空白图
    /// </summary>
    public static class ImagesFactory
    {
        /// <summary>
        /// Each call returns a new blank 32×32 bitmap, which the caller owns and disposes.
        /// </summary>
        public static Image GetImage(string key)
        {
            return new Bitmap(32, 32);
        }

        /// <summary>
        /// Returns a new blank 16×16 bitmap for menu items.
        /// </summary>
        public static Image GetMenuItemImage(string key)
        {
            return new Bitmap(16, 16);
        }
    }
}
