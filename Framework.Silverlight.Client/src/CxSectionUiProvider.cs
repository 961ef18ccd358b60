/*
 * Builds tool box items for visible sections, each holding a tree of that section's visible tree
 * items. GetUiItem separates creating an item from initializing it, so subclasses can override
 * CreateUiItem and InitUiItem. The default InitUiItem casts to CxToolBoxItem, so a CreateUiItem
 * override that returns another control also needs its own InitUiItem. A CxTreeItemUiProvider
 * builds the nodes, and its Tree points at the new tree only while they are built.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
  public class CxSectionUiProvider
  {
    public List<Control> GetUiItemsList(IEnumerable<CxSection> sectionsMetadata)
    {
      List<Control> uiItems = new List<Control>();

      foreach (CxSection sectionMetadata in sectionsMetadata)
      {
        if (sectionMetadata.SectionMetadata.Visible)
          uiItems.Add(GetUiItem(sectionMetadata));
      }

      return uiItems;
    }

    public Control GetUiItem(CxSection sectionMetadata)
    {
      Control result = CreateUiItem(sectionMetadata);

      InitUiItem(result, sectionMetadata);

      return result;
    }

    protected virtual Control CreateUiItem(CxSection sectionMetadata)
    {
      return new CxToolBoxItem();
    }

    protected virtual void InitUiItem(Control uiItem, CxSection sectionMetadata)
    {
      CxToolBoxItem toolBoxItem = (CxToolBoxItem) uiItem;

      toolBoxItem.Text = sectionMetadata.SectionMetadata.Text;
      toolBoxItem.SectionId = sectionMetadata.SectionMetadata.Id;

      if (!string.IsNullOrEmpty(sectionMetadata.SectionMetadata.ImageId))
      {
        // Image ids are looked up upper-cased, so "Home" and "HOME" find the same entry. A missing
        // entry throws instead of leaving the item without an image.
        string key = sectionMetadata.SectionMetadata.ImageId.ToUpper();
        CxClientImageMetadata imageMetadata;
        if (!CxAppContext.Instance.ImagesMetadata.TryGetValue(key, out imageMetadata))
          throw new ExApplicationException(string.Format("Image <{0}> was not present in the images metadata", key));
        // A new provider is created for each section and indexed by ImageIndex to get the image
        // URI string, which may be relative or absolute.
        IxImageProvider imageProvider = (IxImageProvider) CxTypeActivator.CreateInstance(imageMetadata.ProviderClassId);
        toolBoxItem.Image.Source = new BitmapImage(new System.Uri(imageProvider[imageMetadata.ImageIndex], System.UriKind.RelativeOrAbsolute));
      }

      CxTreeItemUiProvider itemProvider = new CxTreeItemUiProvider();
      CxTreeView tree = new CxTreeView();
      itemProvider.Tree = tree;
      // The tree is attached even when no item is visible, because the main page uses the tree
      // of every tool box item.
      toolBoxItem.TreeView = tree;

      foreach (CxTreeItem treeItem in sectionMetadata.TreeItems)
      {
        if (treeItem.TreeItemMetadata.Visible)
        {
          CxNode node = (CxNode)itemProvider.GetUiItem(treeItem);
          tree.tvMain.Nodes.Add(node);
        }
      }

      itemProvider.Tree = null;
    }
  }
}
