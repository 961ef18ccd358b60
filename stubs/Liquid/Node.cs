// Stand-in for the Liquid control library, which cannot be had here, written from the client's
// calls: a tree node with an expander, an icon, a title and child nodes.
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Liquid.Collections;

namespace Liquid
{
    /// <summary>
    /// A node of a Tree. Clicking the title or the icon selects the node in its tree; clicking the
    /// expander shows or hides the child nodes.
    /// </summary>
    public class Node : UserControl
    {
        #region Fields

        private readonly TextBlock m_expander = new TextBlock();
        private readonly Image m_icon = new Image();
        private readonly Border m_titleBorder = new Border();
        private readonly TextBlock m_title = new TextBlock();
        private readonly StackPanel m_childPanel = new StackPanel();
        private readonly NodeCollection m_nodes;
        private string m_iconUri;
        private bool m_isExpanded;
        private bool m_isSelected;

        #endregion

        #region Events

        public event MouseEventHandler NodeIconMouseDown;

        public event EventHandler NodeTextMouseDown;

        #endregion

        #region Constructors

        public Node()
        {
            StackPanel header = new StackPanel { Orientation = Orientation.Horizontal, Cursor = Cursors.Hand };

            m_expander.Width = 12;
            m_expander.TextAlignment = TextAlignment.Center;
            m_expander.MouseLeftButtonDown += new MouseButtonEventHandler(expander_MouseLeftButtonDown);
            m_icon.Width = 16;
            m_icon.Height = 16;
            m_icon.Margin = new Thickness(0, 0, 3, 0);
            m_icon.Visibility = Visibility.Collapsed;
            m_icon.MouseLeftButtonDown += new MouseButtonEventHandler(icon_MouseLeftButtonDown);
            m_titleBorder.Padding = new Thickness(2, 1, 2, 1);
            m_titleBorder.Background = new SolidColorBrush(Colors.Transparent);
            m_titleBorder.Child = m_title;
            m_titleBorder.MouseLeftButtonDown += new MouseButtonEventHandler(title_MouseLeftButtonDown);
            header.Children.Add(m_expander);
            header.Children.Add(m_icon);
            header.Children.Add(m_titleBorder);

            m_childPanel.Margin = new Thickness(12, 0, 0, 0);
            m_childPanel.Visibility = Visibility.Collapsed;

            StackPanel root = new StackPanel();
            root.Children.Add(header);
            root.Children.Add(m_childPanel);
            Content = root;

            m_nodes = new NodeCollection(null, this, m_childPanel);
            m_nodes.CollectionChanged += new NotifyCollectionChangedEventHandler(nodes_CollectionChanged);
        }

        public Node(string id, string title, bool isExpanded)
            : this()
        {
            ID = id;
            Title = title;
            IsExpanded = isExpanded;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The id that Tree.Get looks for.
        /// </summary>
        public string ID { get; set; }

        public string Title
        {
            get { return m_title.Text; }
            set { m_title.Text = value; }
        }

        /// <summary>
        /// The URI of the icon image; null or empty shows no icon.
        /// </summary>
        public string Icon
        {
            get { return m_iconUri; }
            set
            {
                m_iconUri = value;
                m_icon.Source = string.IsNullOrEmpty(value) ? null : new BitmapImage(new Uri(value, UriKind.RelativeOrAbsolute));
                m_icon.Visibility = string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public bool IsExpanded
        {
            get { return m_isExpanded; }
            set
            {
                m_isExpanded = value;
                m_childPanel.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                UpdateExpander();
            }
        }

        /// <summary>
        /// Only marks the node; the tree's selection is changed through Tree.Selected and
        /// Tree.SetSelected.
        /// </summary>
        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                m_isSelected = value;
                m_titleBorder.Background = new SolidColorBrush(value ? Color.FromArgb(0xFF, 0xC5, 0xDB, 0xF3) : Colors.Transparent);
            }
        }

        public NodeCollection Nodes
        {
            get { return m_nodes; }
        }

        /// <summary>
        /// The node whose Nodes hold this one; null for a root node of a tree.
        /// </summary>
        public Node ParentNode { get; internal set; }

        /// <summary>
        /// Set on root nodes only, by the tree that holds them.
        /// </summary>
        internal Tree RootTree { get; set; }

        private Tree OwnerTree
        {
            get
            {
                Node root = this;
                while (root.ParentNode != null)
                    root = root.ParentNode;
                return root.RootTree;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Expands every node above this one, so that this node can be seen.
        /// </summary>
        public void ExpandOut()
        {
            for (Node parent = ParentNode; parent != null; parent = parent.ParentNode)
                parent.IsExpanded = true;
        }

        private void UpdateExpander()
        {
            m_expander.Text = m_nodes.Count == 0 ? string.Empty : (m_isExpanded ? "-" : "+");
        }

        /// <summary>
        /// Selects this node in its tree, which raises the tree's SelectionChanged when the
        /// selection changes.
        /// </summary>
        private void SelectInTree()
        {
            Tree tree = OwnerTree;
            if (tree != null)
                tree.SetSelected(this);
        }

        private void nodes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateExpander();
        }

        private void expander_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            IsExpanded = !IsExpanded;
        }

        /// <summary>
        /// The node's own event is raised before the tree's selection changes.
        /// </summary>
        private void icon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (NodeIconMouseDown != null)
                NodeIconMouseDown(this, e);
            SelectInTree();
        }

        private void title_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (NodeTextMouseDown != null)
                NodeTextMouseDown(this, EventArgs.Empty);
            SelectInTree();
        }

        #endregion
    }
}
