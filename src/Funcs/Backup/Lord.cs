/*
 * Registers the backup-and-restore tool with the host under Ctrl+B. When run, it writes each row's
 * ColumnPathFile value to a UTF-8 temp file, one per line, and opens FrmMain modally with that
 * file's path; any exception is shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Spirit.Funcs.Backup;

public class Lord : FuncsLord
{
	public Lord()
	{
		ButtonText = MenuItemText = ImageKey = "备份还原";
		ShortCut = "Ctrl+B";
		IsTool = true;
		RenameModel = RenameModel.Both;
		Suffix = ".backup";
		DataRequired = false;
	}

	protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
	{
		try
		{
			string tempFileName = System.IO.Path.GetTempFileName();
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			foreach (DataRow r in dataTable.Rows)
			{
				stringBuilder.AppendLine((string)r["ColumnPathFile"]);
			}
			// Trim drops the trailing newline from the last AppendLine, so the file does not end
			// with an empty line.
			System.IO.File.WriteAllText(tempFileName, stringBuilder.ToString().Trim(), System.Text.Encoding.UTF8);
			using FrmMain frmMain = new FrmMain(tempFileName);
			frmMain.ShowDialog();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}
}
