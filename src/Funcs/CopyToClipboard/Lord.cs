using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.CopyToClipboard
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string string_ = StringTable.Get(5964);
            this.ButtonText = string_;
            this.MenuItemText = string_;
            this.ImageKey = string_;
            this.ShortCut = StringTable.Get(19434);
            this.IsTool = true;
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
            this.SelectedRequired = true;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            StringCollection stringCollection = new StringCollection();
            foreach (int num in listView.SelectedIndices)
            {
                string item = (string)dataTable.Rows[num][StringTable.Get(2410)];
                stringCollection.Add(item);
            }
            Clipboard.SetFileDropList(stringCollection);
        }
    }
}
