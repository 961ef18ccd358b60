/*
 * Clickable link for a tree node that opens the node's frame. The node constructor sets the title
 * and loads an icon through the image provider named in the images metadata. Clicking deselects
 * the app-wide selected node, builds and shows a root frame from the node's tree item metadata,
 * then marks this node as selected. Dispose releases the image source.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Liquid;

namespace Framework.Silverlight.Client {
    public partial class CxTreeNodeLink: UserControl, IDisposable {
        private readonly Node m_Node;

        public CxTreeNodeLink() {
            InitializeComponent();
        }

        public CxTreeNodeLink(Node node) {
            InitializeComponent();
            m_Node = node;

            // The node's Icon text only decides whether to load an image. The image itself is
            // found through the tree item's ImageId, upper-cased for the lookup, and an id missing
            // from the metadata throws.
            if (!String.IsNullOrEmpty(node.Icon)) {
                CxTreeItem treeItem = (CxTreeItem)(node).Tag;
                string imageId = treeItem.TreeItemMetadata.ImageId.ToUpper();
                Framework.Silverlight.Client.AppServer.CxClientImageMetadata imageMetadata;
                if (!CxAppContext.Instance.ImagesMetadata.TryGetValue(imageId, out imageMetadata))
                    throw new ExApplicationException(String.Format("Image <{0}> was not present in the images metadata", imageId));
                IxImageProvider imageProvider = (IxImageProvider) CxTypeActivator.CreateInstance(
                        imageMetadata.ProviderClassId);
                // The provider, indexed by ImageIndex, returns a URI string that may be relative
                // or absolute.
                img.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(imageProvider[imageMetadata.ImageIndex], UriKind.RelativeOrAbsolute));
            }

            txtLink.Text = node.Title;
            Cursor = System.Windows.Input.Cursors.Hand;                                 
        }

        /// <summary>
        /// Chooses the frame from which metadata ids are set. Entity id only gives a grid frame on
        /// that entity usage; frame class only creates that class without InitFrame; both give that
        /// class initialised with the entity usage. Both initialised cases use Autodetect, and
        /// having neither id throws.
        /// </summary>
        private void OpenFrameBySelectedTreeNode(CxTreeItem selectedTreeItem) {
            string entityUsageId = selectedTreeItem.TreeItemMetadata.EntityMetadataId;
            string frameClassId = selectedTreeItem.TreeItemMetadata.FrameClassId;
            CxBaseFrame frame = null;

            if (!String.IsNullOrEmpty(entityUsageId) && String.IsNullOrEmpty(frameClassId)) {
                CxGridFrame gridFrame = new CxGridFrame();
                CxFrameData frameData = new CxFrameData();
                frameData.EntityUsageId = selectedTreeItem.TreeItemMetadata.EntityMetadataId;
                frameData.OpenMode = NxOpenMode.Autodetect;
                gridFrame.InitFrame(frameData);
                gridFrame.IsRoot = true;
                frame = gridFrame;
            }

            if (String.IsNullOrEmpty(entityUsageId) && !String.IsNullOrEmpty(frameClassId)) {
                CxBaseFrame baseFrame = (CxBaseFrame) CxTypeActivator.CreateInstance(frameClassId);
                baseFrame.IsRoot = true;
                frame = baseFrame;
            }

            if (!String.IsNullOrEmpty(entityUsageId) && !String.IsNullOrEmpty(frameClassId)) {
                CxBaseFrame baseFrame = (CxBaseFrame) CxTypeActivator.CreateInstance(frameClassId);
                CxFrameData frameData = new CxFrameData();
                frameData.EntityUsageId = entityUsageId;
                frameData.OpenMode = NxOpenMode.Autodetect;
                baseFrame.InitFrame(frameData);
                baseFrame.IsRoot = true;
                frame = baseFrame;
            }

            if (frame == null) {
                throw new ExApplicationException(
                    "Frame class is not defined for tree item '{0}'.", selectedTreeItem.TreeItemMetadata.Id);
            }            

            // The frame is shown through tree-click navigation marked as empty-frame navigation.
            new CxTreeClickNavigation { IsEmptyFrameNavigation = true }.BeginFrameShowing(frame);
        }   
     
        private void StackPanel_MouseEnter(object sender, MouseEventArgs e) {                                   
            txtLink.TextDecorations = TextDecorations.Underline;
        }
        
        private void StackPanel_MouseLeave(object sender, MouseEventArgs e) {
            txtLink.TextDecorations = null;
        }

        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Clears the previous node's selected state before this node is marked.
            if (CxAppContext.Instance.SelectedTreeNode != null) {
                CxAppContext.Instance.SelectedTreeNode.IsSelected = false;
            }            
            // The frame opens before this node is marked selected, so if opening throws, this node
            // stays unselected.
            OpenFrameBySelectedTreeNode((CxTreeItem) m_Node.Tag);
            m_Node.IsSelected = true;
        }

        /// <summary>
        /// Dropping the image source lets the bitmap be released.
        /// </summary>
        public void Dispose() {
            img.Source = null;
        }
    }
}
