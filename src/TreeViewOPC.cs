/*
 * Static helpers that add, find, rename and delete nodes of a WinForms TreeView passed in by the
 * caller; they keep no state of their own. Adding a root and renaming guard against duplicates in
 * different ways: AddNodeToTreeView checks root keys (Name), while both UpdateNode overloads
 * search every node by Text through GetNodeOfName. That search tries each root through
 * GetNodeOfParentNodeAndName, which checks the root itself and hands each child subtree to the
 * iterative walk in GetNodeOfParentNodeAndName2, so the first match in pre-order is returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    class TreeViewOPC
    {
        /// <summary>
        /// 向treeview中增加一个节点
        /// </summary>
        /// <param name="treeView">要增加结点的treeview</param>
        /// <param name="nodeName">增加节点名称</param>
        /// <returns> 增加后的节点 </returns>
        public static TreeNode AddNodeToTreeView(TreeView treeView, String nodeName)
        {
            // Stays null, and is returned as null, when treeView is null, nodeName is null or
            // empty, or a root with that key already exists.
            TreeNode newTreeNode = null;
            if (treeView != null && !string.IsNullOrEmpty(nodeName))
            {
                // ContainsKey looks only at the root collection and matches Name, not Text, so a
                // nested node, or a root whose Text alone equals nodeName, does not block the add.
                if (!treeView.Nodes.ContainsKey(nodeName))
                {
                    newTreeNode = new TreeNode(nodeName);
                    treeView.Nodes.Add(newTreeNode);
                    // The constructor sets only Text; setting Name as well is what lets the
                    // ContainsKey check above find this root on a later call.
                    newTreeNode.Name = nodeName;
                }
            }
            return newTreeNode;
        }

        /// <summary>
        /// 增加一个子节点
        /// </summary>
        /// <param name="treeView">要操作的treeview</param>
        /// <param name="currentNode">当前节点下标</param>
        /// <param name="childNodeName">要增加子节点名称</param>
        public static void AddChildNodeToCurrentNode(TreeView treeView, int currentNode, string childNodeName)
        {
            // The duplicate check scans the children of Nodes[currentNode], the node the child is
            // added under.
            foreach(TreeNode node in treeView.Nodes[currentNode].Nodes)
            {
                // Only direct children of the root at index currentNode are compared, by exact
                // Text; currentNode must be a valid root index and treeView non-null, as nothing
                // here checks either.
                if(node.Text == childNodeName)
                {
                    MessageBox.Show("已存在相同名称节点!");
                    return;
                }
            }
            // The child gets Text only, so its Name stays empty; GetNodeOfName still finds it
            // because that search matches Text.
            treeView.Nodes[currentNode].Nodes.Add(new TreeNode(childNodeName));
        }

        /// <summary>
        /// 得到该treeview中已经选中的节点
        /// </summary>
        /// <param name="treeView">要操作的treeview</param>
        /// <returns>选中的节点</returns>
        public static TreeNode GetSelectedNode(TreeView treeView)
        {
            // Returns treeView.SelectedNode as is, or null when treeView is null or nothing is
            // selected.
            TreeNode selectedNode = null;
            if(treeView != null)
            {
                if(treeView.SelectedNode != null)
                {
                    selectedNode = treeView.SelectedNode;
                }
                else
                {
                    selectedNode = null;
                }
            }
            return selectedNode;
        }

        /// <summary>
        /// 得到该treeview中指定名称的节点
        /// </summary>
        /// <param name="treeView">要操作的treeview</param>
        /// <param name="nodeName">要得到的结点名称</param>
        /// <returns>指定名称的树节点</returns>
        public static TreeNode GetNodeOfName(TreeView treeView, string nodeName)
        {
            // A null treeView or an empty name finds nothing.
            if (treeView == null || String.IsNullOrEmpty(nodeName))
                return null;

            TreeNode needNode = null;

            // Roots are tried in order and the first hit stops the loop. Example: roots A
            // (children B, C) and D, searching for "C": A does not match, B neither matches nor
            // has children, then C is returned before D is looked at.
            foreach (TreeNode node in treeView.Nodes)
            {
                // Passing 2 hands each child subtree of this root to the iterative walk.
                needNode = GetNodeOfParentNodeAndName(node, nodeName, 2);
                if (needNode != null)
                {
                    break;
                }
            }
            return needNode;
        }

        /// <summary>
        /// 根据父节点和名称递归的得到parentNode目录下名称为nodeName的树节点
        /// </summary>
        /// <param name="parentNode">要操作的目录节点</param>
        /// <param name="nodeName">要查找的节点名称</param>
        /// <param name="algorithm">查找算法</param>
        /// <returns>找到的节点</returns>
        public static TreeNode GetNodeOfParentNodeAndName(TreeNode parentNode, string nodeName, int algorithm = 2)
        {
            //数据状态检查
            if (parentNode == null)
                return null;
            //已经找到返回
            else if (parentNode.Text == nodeName)
                return parentNode;


            TreeNode needNode = null;
            //遍历该父节点的所有子节点
            foreach (TreeNode node in parentNode.Nodes)
            {
                // Only the values 1 and 2 search below parentNode; any other value leaves needNode
                // null for every child, so only parentNode itself can match. Case 1 recurses once
                // with 2, so below that level the iterative walk is used as well.
                switch (algorithm)
                {
                    //深度方向递归，目录优先
                    case 1:
                        needNode = GetNodeOfParentNodeAndName(node, nodeName, 2);
                        break;
                    //非递归前序遍历
                    case 2:
                        needNode = GetNodeOfParentNodeAndName2(node, nodeName);
                        break;
                }

                //找到
                if (needNode != null)
                {
                    break;
                }
            }
            return needNode;
        }

        /// <summary>
        /// 以非递归前序遍历的方式查找parentNode下名称为nodeName的节点
        /// </summary>
        /// <param name="parentNode">要查找的起始节点</param>
        /// <param name="nodeName">要查找的节点名称</param>
        /// <returns>找到的节点，未找到返回null</returns>
        public static TreeNode GetNodeOfParentNodeAndName2(TreeNode parentNode, string nodeName)
        {
            if (parentNode == null) return null;

            // The start node is checked before any walk, so a matching start node is returned at
            // once.
            if (parentNode.Text == nodeName)
            {
                return parentNode;
            }
            else if (parentNode.Nodes.Count == 0) //当前节点没有子节点，返回
            {
                return null;
            }

            // Throughout the walk preNode is a child of currNode; descending, stepping to a
            // sibling and climbing each keep this, which is what makes the LastNode comparisons
            // below test whether preNode is the last of its siblings.
            TreeNode currNode = parentNode;
            TreeNode preNode = currNode.FirstNode;
            // The climb below stops at the start node and the walk then ends, so it never leaves
            // parentNode's subtree.
            while (preNode != null && currNode != null && preNode != currNode)
            {
                //使用前序方法对树进行遍历
                while (preNode != null)
                {
                    //找到节点
                    if (preNode.Text == nodeName)
                    {
                        // The first match in pre-order is returned.
                        return preNode;
                    }

                    //是否有叶子节点
                    if (preNode.Nodes.Count > 0)
                    {
                        // Descends, so the first child is visited next.
                        currNode = preNode;
                        preNode = preNode.FirstNode;
                    }
                    //本节点没有子节点，且本节点不是兄弟节点的最后一个节点
                    else if (preNode != currNode.LastNode)
                    {
                        // NextNode is not null here because preNode is not the last sibling.
                        preNode = preNode.NextNode;
                    }
                    //本节点没有子节点，且本节点是兄弟节点的最后一个节点，跳出循环，用于处理结尾节点
                    else
                    {
                        // preNode is a leaf and its parent's last child, so the climb below takes
                        // over.
                        break;
                    }
                }

                //该节点的兄弟节点已经遍历完毕后通过循环逐步往上进行回溯，直到找到还没有遍历完成的叶子节点，或者扫描完成
                while (preNode != parentNode && preNode == currNode.LastNode)
                {
                    // Climbs while the finished node is its parent's last child. Example: start P
                    // with children A (child A1) and B, searching for "B": A1 is A's last child,
                    // so preNode becomes A and currNode P; A is not P's last child, the climb
                    // stops, and the step below moves to B, which matches.
                    preNode = currNode;
                    currNode = currNode.Parent;
                }

                //找到上级节点
                if (preNode == parentNode)
                {
                    // The start node's subtree is finished.
                    return null;
                }
                // Moves to the sibling of the node just finished, which the climb left unvisited.
                preNode = preNode.NextNode;
            }

            return null;
        }

        /// <summary>
        /// 删除该树节点
        /// </summary>
        /// <param name="needDeleteNode">需要删除的树节点</param>
        /// <returns>删除成功返回true，否则返回false</returns>
        public static bool DeleteNode(TreeNode needDeleteNode)
        {
            bool isSuccess = false;
            if (needDeleteNode != null)
            {
                // Remove takes the node and its whole subtree out of its parent collection; true
                // only reports that the node was non-null.
                needDeleteNode.Remove();
                isSuccess = true;
            }
            return isSuccess;
        }

        /// <summary>
        /// 修改treeview控件某节点的名称
        /// </summary>
        /// <param name="treeView">要操作的treeview控件</param>
        /// <param name="needUpdateNode">要修改的树节点</param>
        /// <param name="updateName">修改的新名称</param>
        /// <returns>修改成功返回true，失败返回false</returns>
        public static bool UpdateNode(TreeView treeView, TreeNode needUpdateNode, string updateName)
        {
            //修改后是否是成功
            bool isSuccess = false;

            //数据状态检查
            if (treeView != null && needUpdateNode != null && !String.IsNullOrEmpty(updateName))
            {
                //先在树中查找是否有与修改名字相同的目录节点
                TreeNode existNode = GetNodeOfName(treeView, updateName);
                //没有同名的，允许修改
                if (existNode == null)
                {
                    // The check searches by Text over the whole treeView, so renaming a node to
                    // its own current text fails because GetNodeOfName finds the node itself. Name
                    // is set too, so AddNodeToTreeView's key check sees the new name.
                    needUpdateNode.Name = updateName;
                    needUpdateNode.Text = updateName;
                    isSuccess = true;
                }
            }

            //修改是否是成功
            return isSuccess;
        }

        /// <summary>
        /// 修改treeview控件某节点的名称
        /// </summary>
        /// <param name="treeView">要操作的treeview控件</param>
        /// <param name="needUpdateNodeName">要修改的节点的名称</param>
        /// <param name="updateName">修改的新名称</param>
        /// <returns>修改成功返回true，失败返回false</returns>
        public static bool UpdateNode(TreeView treeView, string needUpdateNodeName, string updateName)
        {
            //修改后是否是成功
            bool isSuccess = false;

            //数据状态检查
            if (treeView != null && !String.IsNullOrEmpty(needUpdateNodeName) && !String.IsNullOrEmpty(updateName))
            {
                // Both lookups match Text; when several nodes share needUpdateNodeName, the first
                // in pre-order across the roots is the one renamed.
                TreeNode needUpdateNode = GetNodeOfName(treeView, needUpdateNodeName);

                //先在树中查找是否有与修改名字相同的目录节点
                TreeNode existNode = GetNodeOfName(treeView, updateName);
                //没有同名的，允许修改
                if (needUpdateNode != null && existNode == null)
                {
                    // As in the other overload, an unchanged name fails because the search for
                    // updateName finds this same node.
                    needUpdateNode.Name = updateName;
                    needUpdateNode.Text = updateName;
                    isSuccess = true;
                }
            }

            //修改是否是成功
            return isSuccess;
        }
    }

}
