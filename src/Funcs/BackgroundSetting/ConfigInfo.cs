/*
 * Holds the two saved background colours, one for file mode and one for folder mode, with built-in
 * starting values.
 */
using System.Drawing;

namespace Spirit.Funcs.BackgroundSetting
{
    public class ConfigInfo
    {
        public ConfigInfo()
        {

            this.FileColor = Color.LightBlue;
            this.FolderColor = Color.FromArgb(249, 240, 168);           
        }

        public Color FileColor { get; set; }

        public Color FolderColor { get; set; }
    }
}
