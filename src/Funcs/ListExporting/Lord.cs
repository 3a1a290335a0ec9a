/*
 * Writes the current data table to a user-chosen file as UTF-8 JSON through Newtonsoft.Json. The
 * dialog's filter and default extension depend on whether the table's rename type is Single.
 * Errors appear as a warning. The finally block resets the cursor on every path, including the
 * early returns.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Spirit.Model;
using Spirit.Utils.Common;
using Newtonsoft.Json;
using System.IO;
using System.Text;

namespace Spirit.Funcs.ListExporting
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string s = StringTable.Get(7028);
            ButtonText = s;
            MenuItemText = s;
            ImageKey = s;
            ShortCut = StringTable.Get(36080);
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = StringTable.Get(14566);
            DataRequired = true;
        }


        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            try
            {
                if (General.IsEmptyListView(listView))
                {
                    return;
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // The import command chooses between the same two filter entries by the same test,
                // so files exported here match what its open dialog offers.
                if (RenameHelper.GetRenameType(dataTable) == RenameType.Single)
                {
                    saveFileDialog.Filter = StringTable.Get(36494);
                    saveFileDialog.DefaultExt = StringTable.Get(36564);
                }
                else
                {
                    saveFileDialog.Filter = StringTable.Get(36528);
                    saveFileDialog.DefaultExt = StringTable.Get(36574);
                }
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                listView.FindForm().Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // JsonConvert writes the DataTable as rows keyed by column name. The import
                // command relies on those names to rebuild the table.
                File.WriteAllText(saveFileDialog.FileName, JsonConvert.SerializeObject(dataTable), Encoding.UTF8);
                MessageBox.Show(StringTable.Get(33792), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // This also runs after the early returns, where the cursor was never changed;
                // resetting it to Default is then harmless.
                listView.FindForm().Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
