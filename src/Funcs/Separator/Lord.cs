/*
 * Defines a function entry whose captions, image key and shortcut are all empty strings, with an
 * Execute that does nothing.
 */
using System.Data;
using System.Windows.Forms;
using Spirit.Funcs;

namespace Spirit.Funcs.Separator
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string caption = string.Empty;
            ButtonText = caption;
            MenuItemText = caption;
            ImageKey = caption;
            ShortCut = caption;
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        /// <summary>
        /// Running this entry leaves the list, status label and table untouched.
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
        }
    }
}
