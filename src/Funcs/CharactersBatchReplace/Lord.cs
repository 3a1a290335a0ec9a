using System.Data;
using System.IO;
using System.Windows.Forms;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.CharactersBatchReplace
{
    /// <summary>
    /// 批量删除替换字符：每行一条规则，按顺序执行
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            ButtonText = MenuItemText = ImageKey = "批量删除替换字符";
            IsTool = false;
            RenameModel = RenameModel.Both;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
                return;

            ConfigInfo cfg = CfgsHelper.Get(new ConfigInfo());
            using FrmCfg frmCfg = new FrmCfg(cfg);
            if (frmCfg.ShowDialog() != DialogResult.OK)
                return;
            cfg = frmCfg.Config;
            CfgsHelper.Save(cfg);

            string columnName = General.GetColumnName(dataTable);
            bool isFile = RenameHelper.GetRenameType(dataTable) == RenameType.File;
            foreach (DataRow row in dataTable.Rows)
            {
                string name = (string)row[columnName];
                // For files the extension is split off so the rules never touch it: "a.b.txt"
                // gives name "a.b" and ext ".txt".
                string ext = isFile ? Path.GetExtension(name) : "";
                name = name.Substring(0, name.Length - ext.Length);
                // Rules run in order, each on the previous result, so replacing a by b and then b
                // by c turns "a" into "c".
                foreach (string line in cfg.Lines)
                {
                    string[] parts = PatternVerify.Split(line);
                    // A one-part line deletes its text. string.Replace throws on an empty search
                    // string, and Check rejects such lines.
                    if (parts != null)
                        name = name.Replace(parts[0], parts.Length > 1 ? parts[1] : "");
                }
                row[columnName] = General.Trim(name + ext);
            }
        }
    }
}
