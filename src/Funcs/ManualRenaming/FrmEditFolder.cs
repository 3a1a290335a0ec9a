namespace Spirit.Funcs.ManualRenaming
{
    /// <summary>
    /// 手动修改一个文件夹的新名称。
    /// </summary>
    public class FrmEditFolder : FrmEditFile
    {
        /// <summary>
        /// 新文件夹名。
        /// </summary>
        public string NewFolderName
        {
            get { return NewFileName; }
        }

        public FrmEditFolder(string folderName, string folderPath, string newFolder, string original)
            : base(folderName, folderPath, newFolder, original)
        {
            // Runs after the base constructor, so the whole name replaces the base-name selection.
            // For "v1.2" the base would select only "v1".
            Name = "FrmEditFolder";
            txtNewName.SelectAll();
        }
    }
}
