using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Funcs.ToolButtonsSetting.Files
{
    /// <summary>
    /// 设置工具栏按钮
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string text = "文件工具栏按钮设置"; ButtonText = text; MenuItemText = text; ImageKey = text; ShortCut = "Ctrl+Alt+L";
            IsTool = true;
            RenameModel = RenameModel.Both;
            DataRequired = false;
        }

        /// <summary>
        /// 读取按钮名称列表，打开工具栏按钮设置窗口
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            string path = Path.Combine(Application.StartupPath, "FileButtonNames.xml");

            var textlist = new List<string>();
            if (File.Exists(path))
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(path);
                foreach (var node in xmlDoc.SelectNodes("/funcs/func"))
                {
                    string val = ((System.Xml.XmlNode)node).InnerText.Trim();
                    textlist.Add(val);
                }
            }

            FrmFileButtons frmFileButtons = new FrmFileButtons(textlist);
            frmFileButtons.ShowDialog();

        }
    }
}
