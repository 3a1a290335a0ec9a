namespace Spirit.Funcs.AddAllFolders{public class Lord:FuncsLord
{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public Lord(){
BeqgvstiK35bp7BSpJ.wjLwxB3UNpqdCWnAUn.xiCY6VwzN0RER();
string text=(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(5972));ButtonText=text;MenuItemText=text;ImageKey=text;ShortCut=(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(19434));RenameModel=Spirit.Funcs.RenameModel.Both;Suffix=string.Empty;DataRequired=false;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void Execute(System.Windows.Forms.ListView listView,System.Windows.Forms.ToolStripStatusLabel labelStatus,ref System.Data.DataTable dataTable)
{
try{
System.Windows.Forms.FolderBrowserDialog dialog=new System.Windows.Forms.FolderBrowserDialog();
dialog.ShowNewFolderButton=false;dialog.Description=(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(51922));
if(dialog.ShowDialog()!=System.Windows.Forms.DialogResult.OK){return;}
string[] folders=System.IO.Directory.GetDirectories(dialog.SelectedPath,(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(3074)),System.IO.SearchOption.AllDirectories);
if(folders.Length==0){System.Windows.Forms.MessageBox.Show((cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(51832)),(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(398)),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);return;}
var keys=new System.Collections.Generic.List<string>();
System.Data.DataTable table=dataTable.Clone();
foreach(System.Data.DataRow row in dataTable.Rows)
{
table.ImportRow(row);
string key=(string)row[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(14094))];
if(!keys.Contains(key)){keys.Add(key);}
}
foreach(string folder in folders)
{
string lowerPath=folder.ToLower();
if(lowerPath==""){continue;}
if(keys.Contains(lowerPath)){continue;}
keys.Add(lowerPath);
System.IO.DirectoryInfo info=new System.IO.DirectoryInfo(folder);
if((info.Attributes&System.IO.FileAttributes.Hidden)==System.IO.FileAttributes.Hidden){continue;}
string name=System.IO.Path.GetFileName(folder);
System.Data.DataRow newRow=table.NewRow();
newRow[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(14094))]=lowerPath;
newRow[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(2410))]=folder;
newRow[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(1526))]=name;
newRow[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(1476))]=Spirit.Utils.Common.General.Trim(name);
newRow[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(7380))]=("");
newRow[(cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(14192))]=Spirit.Utils.Common.General.GetPathDepth(lowerPath);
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
