using System.Windows.Forms;
using System.Data;
using BeqgvstiK35bp7BSpJ;
using cP4n5LnD08lSVCJft6;
using Spirit.Funcs;

namespace Spirit.Funcs.FilesSearching
{
	public class Lord : FuncsLord
	{
		private DataTable _dataTable;
		public Lord()
		{
			wjLwxB3UNpqdCWnAUn.xiCY6VwzN0RER();
			string @string = eyjCdIC5CsYSoP97cC.yqDDh6Tffr(6248);
			ButtonText = @string;
			MenuItemText = @string;
			ImageKey = @string;
			ShortCut = eyjCdIC5CsYSoP97cC.yqDDh6Tffr(19100);
			IsTool = true;
			base.RenameModel = Spirit.Funcs.RenameModel.Both;
			Suffix = string.Empty;
			DataRequired = false;
		}
		
		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			_dataTable = dataTable;
			FrmMain form = FrmMain.CreateInstance(dataTable);
			form.ListChanged += delegate
			{
				listView.VirtualListSize = _dataTable.Rows.Count;
				listView.Invalidate();
				labelStatus.Text = _dataTable.Rows.Count.ToString() + eyjCdIC5CsYSoP97cC.yqDDh6Tffr(14168);
			};
			form.ShowDialog();
			form.BringToFront();
		}
		
	}
}
