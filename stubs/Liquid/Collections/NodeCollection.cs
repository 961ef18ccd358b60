// Stand-in for the Liquid control library, which cannot be had here, written from the client's
// calls: the child nodes of a tree or of a node.
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Liquid.Collections
{
    /// <summary>
    /// Keeps the panel that shows the nodes, and each node's ParentNode, in step with the list.
    /// </summary>
    public class NodeCollection : ObservableCollection<Node>
    {
        private readonly Tree m_tree;
        private readonly Node m_parentNode;
        private readonly Panel m_panel;

        internal NodeCollection(Tree tree, Node parentNode, Panel panel)
        {
            m_tree = tree;
            m_parentNode = parentNode;
            m_panel = panel;
        }

        protected override void InsertItem(int index, Node item)
        {
            item.ParentNode = m_parentNode;
            item.RootTree = m_tree;
            m_panel.Children.Insert(index, item);
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            Node item = this[index];
            m_panel.Children.Remove(item);
            item.ParentNode = null;
            item.RootTree = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (Node item in this)
            {
                item.ParentNode = null;
                item.RootTree = null;
            }
            m_panel.Children.Clear();
            base.ClearItems();
        }
    }
}
