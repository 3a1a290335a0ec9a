/*
 * Opens the toolbar-button dialog, seeded from an XML file in the application's startup folder,
 * and after OK rewrites that file in the chosen order. The file name comes from toolButtonsFile,
 * which a subclass may replace in its constructor before Execute runs.
 */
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
        /// 窗口的工具栏按钮文件（Application.StartupPath 下）
        /// </summary>
        protected string toolButtonsFile = "RenameFileToolButtons.xml";

        /// <summary>
        /// 读取按钮名称列表，打开工具栏按钮设置窗口，确定后按设置的顺序保存
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            string path = Path.Combine(Application.StartupPath, toolButtonsFile);

            var buttonNames = new List<string>();
            if (File.Exists(path))
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // With no resolver, references to external resources in the XML are not fetched
                // while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(path);
                // Only name elements directly under a root element are read, and each is trimmed.
                // A missing file leaves the list empty.
                foreach (var node in xmlDoc.SelectNodes("/root/name"))
                {
                    buttonNames.Add(((System.Xml.XmlNode)node).InnerText.Trim());
                }
            }

            FrmFileButtons frmFileButtons = new FrmFileButtons(buttonNames);
            // Cancelling returns without touching the file.
            if (frmFileButtons.ShowDialog() != DialogResult.OK) return;

            // The file is rebuilt from scratch, so it holds exactly the dialog's names, with
            // separators stored as SeparatorNames[0].
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);
            foreach (string name in frmFileButtons.ButtonNames)
            {
                root.AppendChild(doc.CreateElement("name")).InnerText = name;
            }
            doc.Save(path);
            Utils.Common.MsgBoxs.ShowInfo("工具栏按钮已保存，重新启动软件后生效。");

        }
    }
}
