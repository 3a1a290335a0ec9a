/*
 * Registers a tool that hides the window owning the list and shows the shared form for the other
 * rename mode.
 */
using System.Data;
using System.Windows.Forms;
using Spirit;
using Spirit.Forms;
using Spirit.Funcs;
using Spirit.Model;

namespace Spirit.Funcs.SwitchSoftware
{
	public class Lord : FuncsLord
	{
		public Lord()
		{
			string caption = StringTable.Get(5872);
			ButtonText = caption;
			MenuItemText = caption;
			ImageKey = caption;
			ShortCut = StringTable.Get(19100);
			IsTool = true;
			RenameModel = RenameModel.Both;
			Suffix = string.Empty;
		}

		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			listView.FindForm().Hide();
			// File-mode data switches to FrmRenameFolders, and any other rename type switches to
			// FrmRenameFiles. Both are reached through their Instance properties and shown
			// modelessly.
			if (Spirit.Utils.Common.RenameHelper.GetRenameType(dataTable) == RenameType.File)
			{
				FrmRenameFolders.Instance.Show();
			}
			else
			{
				FrmRenameFiles.Instance.Show();
			}
		}
	}
}
