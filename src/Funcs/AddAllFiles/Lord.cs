/*
 * Lets the user pick a folder and appends each non-hidden file found beneath it as a new row of
 * the shared data table. The search is recursive and uses a pattern taken from StringTable.
 * Existing rows are copied into a clone first, and the ref parameter is reassigned only after the
 * whole scan succeeds, so a failure leaves the caller's table as it was. The finally block resizes
 * the virtual list and updates the status count whether rows were added, the dialog was cancelled
 * or an error occurred.
 */
namespace Spirit.Funcs.AddAllFiles{public class Lord:FuncsLord
{
public Lord(){
string text=StringTable.Get(6370);ButtonText=text;MenuItemText=text;ImageKey=text;ShortCut=StringTable.Get(19100);IsTool=true;RenameModel=Spirit.Funcs.RenameModel.File;Suffix=string.Empty;DataRequired=false;}
protected override void Execute(System.Windows.Forms.ListView listView,System.Windows.Forms.ToolStripStatusLabel labelStatus,ref System.Data.DataTable dataTable)
{
try{
System.Windows.Forms.FolderBrowserDialog dialog=new System.Windows.Forms.FolderBrowserDialog();
dialog.ShowNewFolderButton=false;dialog.Description=StringTable.Get(51972);
if(dialog.ShowDialog()!=System.Windows.Forms.DialogResult.OK){return;}
string[] files=System.IO.Directory.GetFiles(dialog.SelectedPath,StringTable.Get(406),System.IO.SearchOption.AllDirectories);
var keys=new System.Collections.Generic.List<string>();
System.Data.DataTable table=dataTable.Clone();
foreach(System.Data.DataRow row in dataTable.Rows)
{
table.ImportRow(row);
string key=(string)row[StringTable.Get(14094)];
if(!keys.Contains(key)){keys.Add(key);}
}
foreach(string file in files)
{
System.IO.FileInfo info=new System.IO.FileInfo(file);
if((info.Attributes&System.IO.FileAttributes.Hidden)==System.IO.FileAttributes.Hidden){continue;}
string name=System.IO.Path.GetFileName(file);
string lowerPath=file.ToLower();
// Keys are lower-cased full paths, so C:\Docs\A.TXT becomes c:\docs\a.txt and any later path with
// the same lower-case form is skipped.
if(keys.Contains(lowerPath)){continue;}
keys.Add(lowerPath);
System.Data.DataRow newRow=table.NewRow();
newRow[StringTable.Get(14094)]=lowerPath;
newRow[StringTable.Get(2410)]=file;
newRow[StringTable.Get(1506)]=name;
newRow[StringTable.Get(498)]=name;
newRow[StringTable.Get(7380)]="";
table.Rows.Add(newRow);
}
dataTable=table;
return;}
catch(System.Exception ex){System.Windows.Forms.MessageBox.Show(ex.Message,StringTable.Get(398),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);return;}
finally{
// This also runs on cancel and on error; setting VirtualListSize from the row count keeps the
// virtual view in step with the table.
listView.Refresh();listView.Invalidate(true);listView.Focus();listView.VirtualListSize=dataTable.Rows.Count;
labelStatus.Text=dataTable.Rows.Count.ToString()+StringTable.Get(14168);}}
}
}
