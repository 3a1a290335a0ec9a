/*
 * Hands out ImageList indices for file icons. Each new file name's small shell icon is added to
 * the list once, and its index is remembered by lower-cased file name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Spirit.Utils.Common
{
    /// <summary>
    /// ImageList 帮助
    /// </summary>
    public class IconImageProvider
    {
        private ImageList _imageList;
        private Dictionary<string, int> _imageIndices;

        public IconImageProvider(ImageList imageList)
        {
            _imageIndices = new Dictionary<string, int>();
            _imageList = imageList;
        }

        public int GetIconImageIndex(string fileName)
        {
            string shortName = System.IO.Path.GetFileName(fileName).ToLower().Trim();
            string ext = System.IO.Path.GetExtension(fileName).ToLower().Trim();
            int imgIndex = -1;
            // The key is only the file name, so "a\x.txt" and "b\x.txt" share one index. When no
            // ImageList was given, -1 is cached and returned.
            if (_imageIndices.TryGetValue(shortName, out imgIndex))
            {
                return imgIndex;
            }
            if (_imageList != null)
            {
                _imageList.Images.Add(FileIconHelper.GetIcon(fileName, false));
                imgIndex = _imageList.Images.Count - 1;
            }

            _imageIndices.Add(shortName, imgIndex);
            return imgIndex;
        }
    }
}
