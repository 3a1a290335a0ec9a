/*
 * Lets the user arrange an ordered list of toolbar button names, shown as top-level tree nodes,
 * and hands the result back through ButtonNames. The Load handler turns the constructor's names
 * into nodes and wires the move buttons and the context-menu delete. Nodes can be moved, deleted,
 * or added as separators or as names picked in FrmFuncs. OK collects node texts from top to bottom
 * and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Spirit.Funcs.ToolButtonsSetting
{
    public partial class FrmFileButtons : Form
    {
        /// <summary>
        /// Names supplied by the caller. They are read once, in the Load handler, and the list
        /// itself is not changed here.
        /// </summary>
        List<string> buttonNames;

        /// <summary>
        /// 分隔符的功能名称（工具栏文件中以此表示分割线）
        /// </summary>
        public static readonly string[] SeparatorNames = { "----", "分隔符号", "分隔符" };

        /// <summary>
        /// 按设置的顺序排列的按钮名称（确定后有效）
        /// </summary>
        public List<string> ButtonNames { get; private set; }

        public FrmFileButtons(List<string> names)
        {
            buttonNames = names;
            InitializeComponent();
        }

        private void FrmFileButtons_Load(object sender, EventArgs e)
        {
            treeView1.ItemHeight = 20;
            treeView1.FullRowSelect = true;
            treeView1.HideSelection = true;
            treeView1.ShowRootLines = false;  

            ImageList imageList = new ImageList();
            imageList.Images.Add("打开", Images.ImagesFactory.GetImage(null));
            treeView1.ImageList = imageList;
            // The "folder" key gives separator nodes their icon. Each name below gets an image
            // under its own key, which the node's ImageKey then refers to.
            imageList.Images.Add("folder", Images.ImagesFactory.GetImage("folder"));

            foreach (var f in buttonNames)
            {
                imageList.Images.Add(f, Images.ImagesFactory.GetImage(f));

                // Separators become blue nodes with the text 分割线, and buttonOK_Click relies on
                // that text to turn them back into a separator name.
                if(Array.IndexOf(SeparatorNames, f) >= 0)
                {
                    treeView1.Nodes.Add(new TreeNode() { ToolTipText = "folder", ForeColor = System.Drawing.Color.Blue, Text = "分割线", ImageKey = "folder", SelectedImageKey = "folder", Tag = Guid.Empty.ToString() }); 
                }
                else
                {
                    treeView1.Nodes.Add(new TreeNode(f) { ToolTipText = f, ImageKey = f, SelectedImageKey = f, Tag = Guid.Empty.ToString() });
                }
            }


            buttonUp.Click += (d, t) => MoveNodeUp(treeView1);
            buttonDown.Click += (d, t) => MoveNodeDown(treeView1);
            buttonTop.Click += (d, t) => MoveNodeTop(treeView1);
            buttonBottom.Click += (d, t) => MoveNodeBottom(treeView1);

            treeView1.MouseDown += new MouseEventHandler(treeView1_MouseDown);
            treeView1.ContextMenuStrip = contextMenuStrip1;
            // The context-menu delete shares the button's handler. treeView1_MouseDown first makes
            // a right-clicked node the selection.
            toolStripMenuItem1.Click += buttonDel_Click;

        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                Utils.Common.MsgBoxs.ShowWarning("请先选择需要删除的项目！");
                return;
            }

            // The neighbour is found before removal, while the selected index is still valid. For
            // example, deleting the last of three nodes (index 2) selects index 1.
            TreeNode node = GetNextNode(treeView1);
            treeView1.SelectedNode.Remove();
            if (node!=null)
            {
                treeView1.SelectedNode = node;
            }
            treeView1.Focus();
        }

        /// <summary>
        /// Returns the top-level node after the selection, or the one before it if the selection is
        /// last. Returns null when nothing is selected or the selection is the only node.
        /// </summary>
        private static TreeNode GetNextNode(TreeView treeView)
        {
            if (treeView.SelectedNode == null)
            {
                return null;
            }

            TreeNode curNode = treeView.SelectedNode;
            var next = curNode.Index + 1;
            if (next < treeView.Nodes.Count)
            {
                return treeView.Nodes[next];
            }

            var pre = curNode.Index - 1;
            if (pre >= 0)
            {
                return treeView.Nodes[pre];
            }
            return null;
        }

        private static void MoveNodeUp(TreeView treeView)
        {
            if (treeView.SelectedNode == null)
            {
                Utils.Common.MsgBoxs.ShowWarning("请先选择！");
                return;
            }

            // The same node object is removed and reinserted one place earlier. At index 0 nothing
            // moves, but the node is still reselected.
            TreeNode curNode = treeView.SelectedNode;
            int index = treeView.SelectedNode.Index;
            int preIndex = index - 1;
            if (preIndex >= 0)
            {
                treeView.BeginUpdate();
                treeView.Nodes.RemoveAt(index);
                treeView.Nodes.Insert(preIndex, curNode);  
                treeView.EndUpdate();
            }
            treeView.SelectedNode = curNode;
            curNode.EnsureVisible();
            treeView.Focus();
        }

        private static void MoveNodeDown(TreeView treeView)
        {
            if (treeView.SelectedNode == null)
            {
                Utils.Common.MsgBoxs.ShowWarning("请先选择！");
                return;
            }

            TreeNode curNode = treeView.SelectedNode;
            // The clone is inserted two places down before the original is removed, so it ends one
            // place lower. With four nodes and the selection at 1, the clone goes in at 3 and ends
            // at 2. For the last node nextIndex exceeds Count and nothing moves.
            var newNode = (TreeNode)curNode.Clone();
            int nextIndex = curNode.Index + 2;
            if (nextIndex <= treeView.Nodes.Count)
            {
                treeView.BeginUpdate();
                treeView.Nodes.Insert(nextIndex, newNode);
                curNode.Remove(); 
                treeView.SelectedNode = newNode;
                treeView.EndUpdate();
            }
            treeView.SelectedNode.EnsureVisible();
            treeView.Focus();
        }

        private static void MoveNodeTop(TreeView treeView)
        {
            if (treeView.SelectedNode == null)
            {
                Utils.Common.MsgBoxs.ShowWarning("请先选择！");
                return;
            }

            TreeNode curNode = treeView.SelectedNode;
            // The clone goes in at index 0, then the original is removed. A node already on top
            // stays put.
            var newNode = (TreeNode)curNode.Clone();
            if (curNode.Index != 0)
            {
                treeView.BeginUpdate();
                treeView.Nodes.Insert(0, newNode);
                curNode.Remove();
                treeView.SelectedNode = newNode;  
                treeView.EndUpdate();
            }
            treeView.SelectedNode.EnsureVisible();
            treeView.Focus();

        }

        private static void MoveNodeBottom(TreeView treeView)
        {
            if (treeView.SelectedNode == null)
            {
                Utils.Common.MsgBoxs.ShowWarning("请先选择！");
                return;
            }

            TreeNode curNode = treeView.SelectedNode;
            // Index is always below Count, so this branch always runs. For the last node,
            // appending the clone and removing the original leaves the order unchanged.
            var newNode = (TreeNode)curNode.Clone();
            int count = treeView.Nodes.Count;
            if (count != curNode.Index)
            {
                treeView.BeginUpdate();
                treeView.Nodes.Insert(count, newNode);
                curNode.Remove();
                treeView.SelectedNode = newNode;
                treeView.EndUpdate();
            }
            treeView.SelectedNode.EnsureVisible();
            treeView.Focus();
        }

        private void buttonTuoYuan_Click(object sender, EventArgs e)
        {

        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            TreeNode node = new TreeNode() { ForeColor = System.Drawing.Color.Blue, Text = "分割线", ImageKey = "folder", SelectedImageKey = "folder", Tag = Guid.Empty.ToString() };
            int iIndex = treeView1.Nodes.Count;
            if (iIndex < 0)
            {
                iIndex = 0;
            }
            // The separator goes before the selected node, or at the end when nothing is selected,
            // and becomes the selection.
            if (treeView1.SelectedNode != null)
            {
                iIndex = treeView1.SelectedNode.Index;
            }
            treeView1.Nodes.Insert(iIndex, node);
            treeView1.SelectedNode = node;
            treeView1.Focus();
        }

        private void buttonFuncs_Click(object sender, EventArgs e)
        {
            using FrmFuncs frmFuncs = new FrmFuncs();
            if (frmFuncs.ShowDialog() != DialogResult.OK) return;

            // Picked names go after the selected node, or at the end, in the order SelectedNames
            // yields them. iIndex++ keeps each one after the previous.
            int iIndex = treeView1.SelectedNode == null ? treeView1.Nodes.Count : treeView1.SelectedNode.Index + 1;
            foreach (string f in frmFuncs.SelectedNames)
            {
                if (!treeView1.ImageList.Images.ContainsKey(f)) treeView1.ImageList.Images.Add(f, Images.ImagesFactory.GetImage(f));
                treeView1.Nodes.Insert(iIndex++, new TreeNode(f) { ToolTipText = f, ImageKey = f, SelectedImageKey = f, Tag = Guid.Empty.ToString() });
            }
            treeView1.Focus();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // ButtonNames is only assigned here, so it stays null unless OK was pressed.
            // Files.Lord reads it only after an OK result.
            ButtonNames = new List<string>();
            foreach (TreeNode node in treeView1.Nodes)
            {
                ButtonNames.Add(node.Text == "分割线" ? SeparatorNames[0] : node.Text);
            }
            DialogResult = DialogResult.OK;
        }

        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click changes the selection here, so the context-menu delete acts on
            // the node under the cursor. A click on empty space keeps the old selection.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = treeView1.GetNodeAt(new System.Drawing.Point(e.X, e.Y));
                if (node != null)
                {
                    treeView1.SelectedNode = node;
                }
            }
        }
    }
}
