/*
 * Registers a file-search tool whose labels and shortcut come from the string table, and opens its
 * modal dialog over the shared table when run.
 */
using System.Windows.Forms;
using System.Data;
using Spirit.Funcs;

namespace Spirit.Funcs.FilesSearching
{
	public class Lord : FuncsLord
	{
		private DataTable _dataTable;
		public Lord()
		{
			string name = StringTable.Get(6248);
			ButtonText = name;
			MenuItemText = name;
			ImageKey = name;
			ShortCut = StringTable.Get(19100);
			IsTool = true;
			base.RenameModel = Spirit.Funcs.RenameModel.Both;
			Suffix = string.Empty;
			DataRequired = false;
		}
		
		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			_dataTable = dataTable;
			FrmMain form = FrmMain.CreateInstance(dataTable);
			// Whenever the dialog changes the list, the virtual list is resized to the table's row
			// count and repainted, and the count is shown in the status label.
			form.ListChanged += delegate
			{
				listView.VirtualListSize = _dataTable.Rows.Count;
				listView.Invalidate();
				labelStatus.Text = _dataTable.Rows.Count.ToString() + StringTable.Get(14168);
			};
			form.ShowDialog();
			form.BringToFront();
		}
		
	}
}
