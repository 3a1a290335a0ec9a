namespace Spirit.Funcs.AddAllFolders{public class Lord:FuncsLord
{
public Lord(){
string text=StringTable.Get(5972);ButtonText=text;MenuItemText=text;ImageKey=text;ShortCut=StringTable.Get(19434);RenameModel=Spirit.Funcs.RenameModel.Both;Suffix=string.Empty;DataRequired=false;}
protected override void Execute(System.Windows.Forms.ListView listView,System.Windows.Forms.ToolStripStatusLabel labelStatus,ref System.Data.DataTable dataTable)
{
try{
System.Windows.Forms.FolderBrowserDialog dialog=new System.Windows.Forms.FolderBrowserDialog();
dialog.ShowNewFolderButton=false;dialog.Description=StringTable.Get(51922);
if(dialog.ShowDialog()!=System.Windows.Forms.DialogResult.OK){return;}
// Subfolders at every depth are listed; the chosen folder itself is not.
string[] folders=System.IO.Directory.GetDirectories(dialog.SelectedPath,StringTable.Get(3074),System.IO.SearchOption.AllDirectories);
// With no subfolders, a warning is shown and the method returns before copying. The finally block
// still refreshes the list.
if(folders.Length==0){System.Windows.Forms.MessageBox.Show(StringTable.Get(51832),StringTable.Get(398),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);return;}
var keys=new System.Collections.Generic.List<string>();
// Clone copies the columns only. Existing rows are imported below so they stay ahead of the new
// ones.
System.Data.DataTable table=dataTable.Clone();
foreach(System.Data.DataRow row in dataTable.Rows)
{
table.ImportRow(row);
string key=(string)row[StringTable.Get(14094)];
// A key repeated among existing rows is recorded once.
if(!keys.Contains(key)){keys.Add(key);}
}
foreach(string folder in folders)
{
string lowerPath=folder.ToLower();
if(lowerPath==""){continue;}
// The lower-cased path is the key, so folders that differ only in case are added once.
if(keys.Contains(lowerPath)){continue;}
keys.Add(lowerPath);
System.IO.DirectoryInfo info=new System.IO.DirectoryInfo(folder);
// The key is recorded before this test, so a hidden folder also blocks any later match in this
// run.
if((info.Attributes&System.IO.FileAttributes.Hidden)==System.IO.FileAttributes.Hidden){continue;}
string name=System.IO.Path.GetFileName(folder);
System.Data.DataRow newRow=table.NewRow();
newRow[StringTable.Get(14094)]=lowerPath;
newRow[StringTable.Get(2410)]=folder;
newRow[StringTable.Get(1526)]=name;
newRow[StringTable.Get(1476)]=Spirit.Utils.Common.General.Trim(name);
newRow[StringTable.Get(7380)]="";
newRow[StringTable.Get(14192)]=Spirit.Utils.Common.General.GetPathDepth(lowerPath);
table.Rows.Add(newRow);
}
dataTable=table;
return;}
catch(System.Exception ex){System.Windows.Forms.MessageBox.Show(ex.Message,StringTable.Get(398),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);return;}
finally{
// This runs on cancel and error too. The list is resized to the row count of the table that
// dataTable holds at that point.
listView.Refresh();listView.Invalidate(true);listView.Focus();listView.VirtualListSize=dataTable.Rows.Count;
labelStatus.Text=dataTable.Rows.Count.ToString()+StringTable.Get(14168);}}
}
}
