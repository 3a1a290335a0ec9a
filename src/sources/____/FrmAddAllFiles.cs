namespace Spirit.Funcs.AddAllFiles{public class Lord:FuncsLord
{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public Lord(){
BeqgvstiK35bp7BSpJ.wjLwxB3UNpqdCWnAUn.xiCY6VwzN0RER();
string text=(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(6370));ButtonText=text;MenuItemText=text;ImageKey=text;ShortCut=(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(19100));IsTool=true;RenameModel=Spirit.Funcs.RenameModel.File;Suffix=string.Empty;DataRequired=false;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void Execute(System.Windows.Forms.ListView listView,System.Windows.Forms.ToolStripStatusLabel labelStatus,ref System.Data.DataTable dataTable)
{
try{
System.Windows.Forms.FolderBrowserDialog dialog=new System.Windows.Forms.FolderBrowserDialog();
dialog.ShowNewFolderButton=false;dialog.Description=(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(51972));
if(dialog.ShowDialog()!=System.Windows.Forms.DialogResult.OK){return;}
string[] files=System.IO.Directory.GetFiles(dialog.SelectedPath,(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(406)),System.IO.SearchOption.AllDirectories);
var keys=new System.Collections.Generic.List<string>();
System.Data.DataTable table=dataTable.Clone();
foreach(System.Data.DataRow row in dataTable.Rows)
{
table.ImportRow(row);
string key=(string)row[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(14094))];
if(!keys.Contains(key)){keys.Add(key);}
}
foreach(string file in files)
{
System.IO.FileInfo info=new System.IO.FileInfo(file);
if((info.Attributes&System.IO.FileAttributes.Hidden)==System.IO.FileAttributes.Hidden){continue;}
string name=System.IO.Path.GetFileName(file);
string lowerPath=file.ToLower();
if(keys.Contains(lowerPath)){continue;}
keys.Add(lowerPath);
System.Data.DataRow newRow=table.NewRow();
newRow[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(14094))]=lowerPath;
newRow[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(2410))]=file;
newRow[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(1506))]=name;
newRow[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(498))]=name;
newRow[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(7380))]=("");
table.Rows.Add(newRow);
}
dataTable=table;
return;}
catch(System.Exception ex){System.Windows.Forms.MessageBox.Show(ex.Message,(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(398)),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);return;}
finally{
listView.Refresh();listView.Invalidate(true);listView.Focus();listView.VirtualListSize=dataTable.Rows.Count;
labelStatus.Text=dataTable.Rows.Count.ToString()+(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(14168));}}
}
}
