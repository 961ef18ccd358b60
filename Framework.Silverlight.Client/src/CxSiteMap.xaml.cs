/*
 * Shows the client section metadata as an expanded Liquid tree and tells the host which entry was
 * picked. CreateMap replaces the tree with one root node per section and recurses into each
 * section's tree items. Each node stores its metadata object in Tag and gets its icon from the
 * shared images metadata. Selecting a node records it and raises MapItemClicked, and the host then
 * reads SelectedMapItem or GetParentSection, which both work from that recorded node. Closing
 * raises Close and calls the page script function ShowAllFrames.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public partial class CxSiteMap : UserControl
    {
        private readonly CxHint m_Hint = new CxHint(); 
        /// <summary>
        /// Holds the last node reported by the tree. It stays set when a later selection event has
        /// a null target, and CreateMap does not reset it.
        /// </summary>
        private Liquid.Node m_Selected;

        public CxSiteMap()
        {
            InitializeComponent();
            m_Hint.TargetUiElement = btnClose;
            m_Hint.HintText = "Close";
        }

        public void CreateMap(IEnumerable<CxClientSectionMetadata> sections)
        {
            this.tree.Nodes.Clear();
            foreach (CxClientSectionMetadata meta in sections)
            {
                CreateSectionMapItems(meta);
            }
        }

        /// <summary>
        /// Builds depth-first: each child is added to its parent before its own children are built.
        /// The nesting in the tree therefore mirrors TreeItems nesting at any depth.
        /// </summary>
        private void CreateTreeMapItems(Liquid.Node root, IEnumerable<CxClientTreeItemMetadata> treeItems)
        {
            foreach ( CxClientTreeItemMetadata treeMeta in treeItems )
            {
                Liquid.Node item = CreateMapItem(treeMeta, treeMeta.Text, treeMeta.ImageId);
                root.Nodes.Add(item);

                CreateTreeMapItems(item, treeMeta.TreeItems);
            }
        }

        private void CreateSectionMapItems(CxClientSectionMetadata section)
        {
            Liquid.Node parent = CreateMapItem(section, section.Text, section.ImageId);
            this.tree.Nodes.Add(parent);

            CreateTreeMapItems(parent, section.TreeItems);
        }

        private Liquid.Node CreateMapItem(object source, string text, string imageId)
        {
            Liquid.Node item = new Liquid.Node
            {
                Title = text,
                Tag = source,
                Style = (Style)(Application.Current.Resources["LiquidNode"]),
                IsExpanded = true
            };
            if ( !String.IsNullOrEmpty(imageId) )
            {
                // The lookup uses the upper-cased id, while the error message shows the id as it
                // was given.
                String imageIdStr = imageId.ToUpper();
                CxClientImageMetadata meta;
                if ( !(CxAppContext.Instance.ImagesMetadata.TryGetValue(imageIdStr, out meta)) )
                    throw new
                      ExApplicationException(String.Format("Image <{0}> was not present in the images metadata", imageId));
                // A new provider instance is created for every node that has an icon, and
                // ImageIndex selects the image within it.
                IxImageProvider imageProvider = (IxImageProvider)CxTypeActivator.CreateInstance(meta.ProviderClassId);
                item.Icon = imageProvider[meta.ImageIndex];
            }

            return item;
        }

        #region Events

        private void btnClose_MouseEnter(object sender, MouseEventArgs e)
        {
            btnClose.Background = Application.Current.Resources["ImageButtonHoverBrush"] as Brush;
        }

        private void btnClose_MouseLeave(object sender, MouseEventArgs e)
        {
            btnClose.Background = new SolidColorBrush(Colors.Transparent);
        }

        public event EventHandler Close;

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ( Close != null )
            {
                Close(this, EventArgs.Empty);
            }
            HtmlPage.Window.Invoke("ShowAllFrames");
        }

        public object SelectedMapItem
        {
            get
            {
                if ( m_Selected == null ) return null;
                return m_Selected.Tag;
            }
        }
        #endregion Events

        public event EventHandler MapItemClicked;

        private void tree_SelectionChanged(object sender, Liquid.TreeEventArgs e)
        {
          // Null targets are ignored, which keeps the previous selection and raises no event.
          if ( e.Target == null )
            return;
          this.m_Selected = e.Target;
          if ( this.MapItemClicked != null )
            this.MapItemClicked(this, EventArgs.Empty);
        }


        public CxClientSectionMetadata GetParentSection()
        {
            // check if section have selected.
            if (m_Selected == null) return null;
            // check is selected treeItem or section
            if (m_Selected.Tag is CxClientSectionMetadata) return (CxClientSectionMetadata)m_Selected.Tag;
            // need find parent section item
            Liquid.Node root = m_Selected.ParentNode;
            // Walks upward until it reaches a node tagged with section metadata. Every tree-item
            // node built by CreateMap sits under a section root, so for maps built that way the
            // loop ends at that root.
            while (true)
            {
                if (root.Tag is CxClientSectionMetadata) return (CxClientSectionMetadata)root.Tag;
                root = root.ParentNode;
            }
        }
    }
}
