/*
 * Holds one rename step: the source Path, stored in _sourcePath, and the NewName to give it.
 */
namespace Spirit.Funcs.RenameByExcelFile
{
    public struct RenameCommand
    {
        string _sourcePath;

        string _newName;

        public string Path
        {
            get { return _sourcePath; }
            set { _sourcePath = value; }
        }

        public string NewName
        {
            get { return _newName; }
            set { _newName = value; }
        }
    }
}
