using Spirit.Utils.Common;
using System.Windows.Forms;
using System.Data;

namespace Spirit.Funcs.CharactersReplace
{
	public class Lord : FuncsLord
	{
		public Lord()
		{
			string s = "";

			this.ButtonText = s;
			this.MenuItemText = s;
			this.ImageKey = s;
			this.ShortCut = "Ctrl+Q";
			this.IsTool = false;
			this.RenameModel = RenameModel.Both;
			this.Suffix = "字符替换";
		}

		
		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			if (General.IsEmptyListView(listView)) return;
			

			ConfigInfo configInfo = (new ConfigInfo()).Get<ConfigInfo>();

			FrmCfg frmCfg = new FrmCfg(configInfo);
			if(frmCfg.ShowDialog() != DialogResult.OK) return;
			configInfo = frmCfg.Config;
			configInfo.Save();

			listView.Refresh();
			listView.Invalidate(true);
			listView.Focus();
		}

	}
}
