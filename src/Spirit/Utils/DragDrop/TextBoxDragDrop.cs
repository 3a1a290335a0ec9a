/*
 * Wires a text box to accept dropped paths. DragEnter offers a copy whenever file-drop data is
 * present, and DragDrop writes the first dropped path into the box only if accepts passes it. The
 * handlers capture this instance, so the text box keeps it alive without a stored reference.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Utils.DragDrop
{
    /// <summary>
    /// 拖放一个文件（或文件夹）到文本框，文本框显示其路径
    /// </summary>
    public class TextBoxDragDrop
    {
        private readonly bool _acceptFiles;
        private readonly List<string> _extensions;

        /// <param name="textBox">文本框</param>
        /// <param name="acceptFiles">true 接受文件，false 接受文件夹</param>
        /// <param name="extensions">允许的文件扩展名，null 为不限</param>
        public TextBoxDragDrop(TextBox textBox, bool acceptFiles = false, List<string> extensions = null)
        {
            _acceptFiles = acceptFiles;
            _extensions = extensions;
            textBox.AllowDrop = true;
            textBox.DragEnter += (s, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            textBox.DragDrop += (s, e) =>
            {
                // Only the first of several dropped items is checked, and the rest are ignored.
                string path = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
                if (accepts(path))
                {
                    textBox.Text = path;
                }
            };
        }

        private bool accepts(string path)
        {
            if (!_acceptFiles)
            {
                // In folder mode a dropped file fails this test, and the box keeps its current
                // text.
                return Directory.Exists(path);
            }
            // The extension is lowercased and keeps its dot, e.g. Names.TXT gives .txt, so the
            // list must hold lowercase entries like .txt.
            return File.Exists(path) && (_extensions == null || _extensions.Contains(Path.GetExtension(path).ToLower()));
        }
    }
}
