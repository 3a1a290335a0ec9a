/*
 * A command that lets the user pick a background colour with a colour dialog. The dialog starts on
 * the saved colour for the current mode, which is file or folder as RenameHelper determines from
 * the table. On OK the colour is applied to the form at once and stored in the matching ConfigInfo
 * field, which is then saved. Cancelling changes nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.BackgroundSetting
{
    public class Lord : FuncsLord
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Lord()
        {
            string name = StringTable.Get(7076);
            this.ButtonText = name;
            this.MenuItemText = name;     
            this.ImageKey = name;
            this.ShortCut = StringTable.Get(19434);
            this.RenameModel = RenameModel.Both;
            this.DataRequired = false;
        }

        #endregion

        #region 重写父类方法

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            ColorDialog colorDialog = new ColorDialog();
            ConfigInfo config = CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);
            colorDialog.FullOpen = true;
            // The mode is worked out from the loaded table once and used both to preselect the
            // colour and to choose which field to overwrite.
            RenameType renameType = RenameHelper.GetRenameType(dataTable);
            colorDialog.Color = (renameType == RenameType.File) ? config.FileColor : config.FolderColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                Color color = colorDialog.Color;
                // The colour is applied to the form that owns the list view before the
                // configuration is saved. If saving throws, the form has already changed.
                BackgroundMgr.SetColor(listView.FindForm(), color);
                if (renameType == RenameType.File)
                {
                    config.FileColor = color;
                }
                else
                {
                    // Any mode other than File writes FolderColor, which matches the choice made
                    // in BackgroundMgr.SetColor.
                    config.FolderColor = color;
                }
                // Saves the whole ConfigInfo, so the colour for the other mode is written back
                // unchanged.
                CfgsHelper.Save(config, null);
            }
        }

        #endregion 重写父类方法
    }
}
