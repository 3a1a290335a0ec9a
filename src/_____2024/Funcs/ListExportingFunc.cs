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
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Lord()
        {
            BeqgvstiK35bp7BSpJ.wjLwxB3UNpqdCWnAUn.xiCY6VwzN0RER();
            string s = cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(7028);
            ButtonText = s;
            MenuItemText = s;
            ImageKey = s;
            ShortCut = cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(36080);
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(14566);
            DataRequired = true;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            try
            {
                if (General.IsEmptyListView(listView))
                {
                    return;
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                if (RenameHelper.GetRenameType(dataTable) == RenameType.Single)
                {
                    saveFileDialog.Filter = cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(36494);
                    saveFileDialog.DefaultExt = cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(36564);
                }
                else
                {
                    saveFileDialog.Filter = cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(36528);
                    saveFileDialog.DefaultExt = cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(36574);
                }
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                listView.FindForm().Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string strJson = JsonConvert.SerializeObject(dataTable);
                File.WriteAllText(saveFileDialog.FileName, strJson, Encoding.UTF8);
                MessageBox.Show(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(33792), cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(398), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(398), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                listView.FindForm().Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
