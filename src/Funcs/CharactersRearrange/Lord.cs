/*
 * Registers the rearrange command and runs it. It edits the template, saves it, rewrites the table
 * in a progress dialog, then refreshes the list.
 */
using Spirit.Utils.Common;
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.CharactersRearrange
{
	public class Lord : FuncsLord
	{
		public Lord()
		{
			string s = "字符重排";

			this.ButtonText = s;
			this.MenuItemText = s;
			this.ImageKey = s;
			this.ShortCut = "Ctrl+Q";
			this.IsTool = false;
			this.RenameModel = RenameModel.Both;
			this.Suffix = string.Empty;
		}

		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			if (General.IsEmptyListView(listView)) return;
			ConfigInfo configInfo = (new ConfigInfo()).Get<ConfigInfo>();

			FrmCfg frmCfg = new FrmCfg(configInfo);
			// Cancelling either dialog returns before the table is replaced; the configuration is
			// saved only after OK.
			if(frmCfg.ShowDialog() != DialogResult.OK) return;
			configInfo = frmCfg.Config;
			configInfo.Save();

            FrmRun frmRun = new FrmRun(dataTable,configInfo);

			if (frmRun.ShowDialog() != DialogResult.OK) return;

			// Replaces the caller's table through the ref parameter.
			dataTable = frmRun.NewDataTable;
			listView.Refresh();
			listView.Invalidate(true);
			listView.Focus();
		}
	}
}
