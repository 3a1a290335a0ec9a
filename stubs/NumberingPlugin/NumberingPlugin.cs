// Stand-in for an outside plugin of 文件名精灵 (a DLL in Plugins/ implementing SpiritPlugins.IRenameEcdove):
// it puts a running number in front of every new name of the list.
using System.Data;
using System.Windows.Forms;
using Spirit.Utils.Common;
using SpiritPlugins;

namespace NumberingPlugin
{
    /// <summary>
    /// 序号前缀插件：在每个新名称前加上 01_、02_ …
    /// </summary>
    public class NumberingPlugin : IRenameEcdove
    {
        public string GetButtonText() { return "序号前缀"; }

        public string GetMenuItemText() { return "序号前缀"; }

        public string GetImageKey() { return "序号前缀"; }

        public string GetShortCut() { return "N/A"; }

        public int GetRenameModel() { return 0; }

        public string GetSuffix() { return string.Empty; }

        public void Edit(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            string column = RenameHelper.GetPreviewColumnName(RenameHelper.GetRenameType(dataTable));
            int bits = dataTable.Rows.Count.ToString().Length < 2 ? 2 : dataTable.Rows.Count.ToString().Length;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow row = dataTable.Rows[i];
                row[column] = (i + 1).ToString().PadLeft(bits, '0') + "_" + row[column];
            }
            labelStatus.Text = "已为 " + dataTable.Rows.Count + " 项加上序号";
            listView.Invalidate();
        }
    }
}
