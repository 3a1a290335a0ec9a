/*
 * Exports the current rename list as a batch script. Execute stops on an empty list, loads the
 * saved ConfigInfo and lets the user edit it in FrmCfg. It saves the config back only on OK, then
 * asks for a target file. Each DataTable row gives one line from a string-table format, with the
 * original path as argument 0 and the new name as argument 1, both passed through EscapeBatch. The
 * text is written in an encoding whose name also comes from the string table.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Spirit;
using Spirit.Forms;
using Spirit.Funcs;

namespace Spirit.Funcs.SaveAsBAT
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string caption = StringTable.Get(6344);
            ButtonText = caption;
            MenuItemText = caption;
            ImageKey = caption;
            ShortCut = StringTable.Get(19472);
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (Spirit.Utils.Common.General.IsEmptyListView(listView)) return;
            ConfigInfo configInfo = Spirit.Utils.Common.CfgsHelper.Get(new ConfigInfo());

            using FrmCfg frmCfg = new FrmCfg(Spirit.Utils.Common.RenameHelper.GetRenameType(dataTable), configInfo);
            if (frmCfg.ShowDialog() != DialogResult.OK) return;

            // The edited copy from the form is the one saved and used below, not the configInfo
            // that was loaded.
            ConfigInfo config = frmCfg.Config;
            Spirit.Utils.Common.CfgsHelper.Save(config);

            using System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = StringTable.Get(19478);

            if (sfd.ShowDialog() != DialogResult.OK) return;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string format = StringTable.Get(19518);
            string columnName = Spirit.Utils.Common.General.GetColumnName(dataTable);

            foreach (System.Data.DataRow dr in dataTable.Rows)
            {
                string newName = EscapeBatch((string)dr[columnName]);
                string orgPath = (string)dr[StringTable.Get(2410)];
                string line = string.Format(format, EscapeBatch(orgPath), newName);
                // The line is first built with the full path. When WithFullPath is false it is
                // rebuilt from only the last path segment, so a path ending in a.txt is written as
                // a.txt.
                if (config.WithFullPath == false)
                {
                    orgPath = System.IO.Path.GetFileName(orgPath);
                    line = string.Format(format, EscapeBatch(orgPath), newName);
                }
                sb.AppendLine(line);
            }
            System.IO.File.WriteAllText(sfd.FileName,sb.ToString(), System.Text.Encoding.GetEncoding(StringTable.Get(854)));
        }

        /// <summary>
        /// Doubles each percent sign so cmd does not read it as a variable reference, so 50%.txt
        /// becomes 50%%.txt. Null is returned as null.
        /// </summary>
        private static string EscapeBatch(string value)
        {
            return value == null ? null : value.Replace("%", "%%");
        }
    }
}
