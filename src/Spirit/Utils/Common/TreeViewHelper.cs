/*
 * Moves the selected TreeView node up, down, to the top or to the bottom among its siblings, which
 * are the parent's Nodes or the tree's root Nodes for a top-level node. Each method warns through
 * MsgBoxs when nothing is selected, and otherwise ends by selecting the node, scrolling it into
 * view and focusing the tree. MoveUp reinserts the same node object, while the other three insert
 * a clone with its subtree and remove the original, so afterwards the selected node is a new
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Spirit.Utils.Common
{
    public class TreeViewHelper
    {
        /// <summary>
        /// The private constructor means the class is used only through its static methods.
        /// </summary>
        private TreeViewHelper()
        {
        }

        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="treeView"></param>
        public static void MoveUp(TreeView treeView)
        {
            if (treeView.SelectedNode == null)
            {
                MsgBoxs.ShowWarning("请选择记录！");
            }
            else
            {
                TreeNode recNode = treeView.SelectedNode;
                TreeNodeCollection nodes = recNode.Parent?.Nodes ?? treeView.Nodes;
                int index = treeView.SelectedNode.Index;
                int up = index - 1;
                // The first sibling gives up -1 and stays put; otherwise the node is removed first
                // and reinserted one slot earlier, so index 2 is taken out and put back at 1.
                if (up >= 0)
                {
                    treeView.BeginUpdate();
                    nodes.RemoveAt(index);
                    nodes.Insert(up, recNode);
                    treeView.EndUpdate();
                }
                treeView.SelectedNode = recNode;
                recNode.EnsureVisible();
                treeView.Focus();
            }
        }

        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="treeView"></param>
        public static void MoveDown(TreeView treeView)
        {
            if (treeView.SelectedNode == null)
            {
                MsgBoxs.ShowWarning("请选择记录！");
            }
            else
            {
                TreeNode recNode = treeView.SelectedNode;
                TreeNode cloneNode = (TreeNode)recNode.Clone();
                TreeNodeCollection nodes = recNode.Parent?.Nodes ?? treeView.Nodes;
                // The clone goes in while the original still holds its slot, so +2 lands after the
                // next sibling: with four siblings and the node at 1, the clone is inserted at 3
                // and removing the original leaves it at 2. For the last node Index+2 exceeds
                // Count, so nothing moves.
                int index = recNode.Index + 2;
                if (index <= nodes.Count)
                {
                    treeView.BeginUpdate();
                    nodes.Insert(index, cloneNode);
                    recNode.Remove();
                    treeView.SelectedNode = cloneNode;
                    treeView.EndUpdate();
                }
                // SelectedNode is the clone after a move and the untouched original otherwise.
                treeView.SelectedNode.EnsureVisible();
                treeView.Focus();
            }
        }

        /// <summary>
        /// 置顶
        /// </summary>
        /// <param name="treeView"></param>
        public static void MoveTop(TreeView treeView)
        {
            if (treeView.SelectedNode == null)
            {
                MsgBoxs.ShowWarning("请选择记录！");
            }
            else
            {
                TreeNode recNode = treeView.SelectedNode;
                TreeNode cloneNode = (TreeNode)recNode.Clone();
                TreeNodeCollection nodes = recNode.Parent?.Nodes ?? treeView.Nodes;
                // A node that is already first is left alone; otherwise the clone takes index 0,
                // which pushes the original down one before it is removed.
                if (recNode.Index != 0)
                {
                    treeView.BeginUpdate();
                    nodes.Insert(0, cloneNode);
                    recNode.Remove();
                    treeView.SelectedNode = cloneNode;
                    treeView.EndUpdate();
                }
                treeView.SelectedNode.EnsureVisible();
                treeView.Focus();
            }
        }

        /// <summary>
        /// 置底
        /// </summary>
        /// <param name="treeView"></param>
        public static void MoveBottom(TreeView treeView)
        {
            if (treeView.SelectedNode == null)
            {
                MsgBoxs.ShowWarning("请选择记录！");
            }
            else
            {
                TreeNode recNode = treeView.SelectedNode;
                TreeNode cloneNode = (TreeNode)recNode.Clone();
                TreeNodeCollection nodes = recNode.Parent?.Nodes ?? treeView.Nodes;
                // Inserting at Count appends the clone after every sibling, and then the original
                // is removed.
                int index = nodes.Count;
                if (index != recNode.Index)
                {
                    treeView.BeginUpdate();
                    nodes.Insert(index, cloneNode);
                    recNode.Remove();
                    treeView.SelectedNode = cloneNode;
                    treeView.EndUpdate();
                }
                treeView.SelectedNode.EnsureVisible();
                treeView.Focus();
            }
        }
    }
}
