/*
 * Paints the main form and some of its direct child controls with a background colour. One
 * overload picks the colour from the saved ConfigInfo according to the rename type. It then passes
 * the colour to the other overload, which applies it to the form and to each ToolStrip, MenuStrip,
 * Panel or StatusStrip found among the form's direct controls.
 */
using System.Drawing;
using System.Windows.Forms;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.BackgroundSetting
{
    public class BackgroundMgr
    {
         /// <summary>
        /// 设置背景色
        /// </summary>
        /// <param name="frm">窗体</param>
        /// <param name="renameType">重命名类型</param>
        public static void SetColor(Form frm, RenameType renameType)
        {
            // The configuration is read through CfgsHelper on every call, so a colour saved by the
            // background command is used the next time this runs.
            ConfigInfo cfg = CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);
            // Any RenameType other than File gets FolderColor.
            Color color = (renameType == RenameType.File) ? cfg.FileColor : cfg.FolderColor;
            SetColor(frm, color);
        }

        /// <summary>
        /// 设置背景色
        /// </summary>
        /// <param name="frm">窗体</param>
        /// <param name="color">窗体背景色</param>
        public static void SetColor(Form frm, Color color)
        {
            // Color.Empty leaves the form's own colour alone, but the loop below still assigns it
            // to the matching child controls.
            if (color != Color.Empty)
            {
                frm.BackColor = color;
            }
            // Only direct children are checked. Controls nested inside a Panel or another
            // container are not visited.
            foreach (Control item in frm.Controls)
            {
                if (item is ToolStrip) { ((ToolStrip)item).BackColor = color; item.Invalidate(); } // Mono 的 ToolStrip.BackColor 隐藏（new）了 Control.BackColor
                else if (item is MenuStrip) item.BackColor = color;
                else if (item is Panel) item.BackColor = color;
                else if (item is StatusStrip) item.BackColor = color;
            }
        }
    }
}
