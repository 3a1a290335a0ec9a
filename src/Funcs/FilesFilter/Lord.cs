/*
 * Registers the file-filter tool. It collects the distinct lowercase extensions of entries whose
 * path exists as a file and shows them in a dialog together with the saved settings. The confirmed
 * settings are saved, and only rows whose file-name extension is in config.Extenstions are kept.
 * The filtered copy replaces dataTable through the ref parameter, and the status label and virtual
 * list size are set to its row count.
 */
using Newtonsoft.Json;
using Spirit.Utils.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Funcs.FilesFilter
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string str = "文件过滤";
            this.ButtonText = str;
            this.MenuItemText = str;
            this.ImageKey = str;
            this.ShortCut = "Ctrl + .";
            this.IsTool = true;
            base.RenameModel = Funcs.RenameModel.File;
            this.Suffix = string.Empty;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            List<string> list = new List<string>();
            foreach (DataRow dr in dataTable.Rows)
            {
                // Rows whose path is not an existing file, or which have no extension, add
                // nothing; ".TXT" and ".txt" collapse into a single ".txt" entry.
                var path = (string)dr["ColumnPathFile"];
                if (File.Exists(path))
                {
                    var tempExt = Path.GetExtension(path);
                    if (tempExt != "")
                    {
                        var suffix = tempExt.ToLower().Trim();
                        if (!list.Contains(suffix))
                        {
                            list.Add(suffix);
                        }
                    }
                }
            }


            ConfigInfo config = Spirit.Utils.Common.CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);
            FrmCfg frm = new FrmCfg(list, config);
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            config = frm.Config;
            Spirit.Utils.Common.CfgsHelper.Save(config, null);

            var newDataTable = dataTable.Clone();
            foreach (DataRow dr in dataTable.Rows)
            {
                // Reads ColumnFileName here rather than ColumnPathFile; a name without an
                // extension gives "", which is kept only if "" is among Extenstions.
                var suffix = Path.GetExtension(dr["ColumnFileName"].ToString()).ToLower().Trim();
                if (config.Extenstions.Contains(suffix))
                {
                    newDataTable.ImportRow(dr);
                }
            }

            dataTable = newDataTable;
            labelStatus.Text = dataTable.Rows.Count.ToString() + "项";
            // VirtualListSize must match the new row count so the virtual list does not request
            // rows past the end of the filtered table.
            listView.VirtualListSize = dataTable.Rows.Count;
        }
    }
}
