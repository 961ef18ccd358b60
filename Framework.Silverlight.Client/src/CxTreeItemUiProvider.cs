/*
 * Builds Liquid tree nodes from tree-item metadata. GetUiItem creates a control through the
 * overridable CreateUiItem (a CxNode by default) and fills it in InitUiItem. InitUiItem copies the
 * id, text, expanded and default-selected state, applies the LiquidNode style, resolves the icon
 * through the images metadata and an image provider, and recurses into child items. Tree should be
 * set first, since every node receives it.
 */
using System;
using System.Collections.Generic;
using Framework.Silverlight.Client.AppServer;
using System.Windows;
using System.Windows.Controls;

using Liquid;

namespace Framework.Silverlight.Client
{
  public class CxTreeItemUiProvider
  {
    public CxTreeView Tree { get; set; }
    public List<Control> GetUiItemsList(IEnumerable<CxTreeItem> treeItemsMetadata)
    {
      List<Control> result = new List<Control>();

      foreach (CxTreeItem treeItemMetadata in treeItemsMetadata)
      {
        result.Add(GetUiItem(treeItemMetadata));
      }

      return result;

    }
    public Control GetUiItem(CxTreeItem treeItemMetadata)
    {

      Control result = CreateUiItem(treeItemMetadata);
      InitUiItem(result, treeItemMetadata);
      return result;
    }
    protected virtual Control CreateUiItem(CxTreeItem treeItemMetadata)
    {
      return new CxNode();
    }

    protected virtual void InitUiItem(Control uiItem, CxTreeItem treeItem)
    {

      // An override of CreateUiItem must still return a CxNode, or these casts throw.
      Node node = (Node)uiItem;
      ((CxNode)uiItem).Tree = this.Tree;
      node.ID = treeItem.TreeItemMetadata.Id;
      node.Name = treeItem.TreeItemMetadata.Id;
      node.Title = treeItem.TreeItemMetadata.Text;
      node.Tag = treeItem;
      node.IsExpanded = (treeItem.TreeItemMetadata.Expanded);
      node.Style = (Style)Application.Current.Resources["LiquidNode"];
      node.IsSelected = (treeItem.TreeItemMetadata.IsDefault);

      if (!string.IsNullOrEmpty(treeItem.TreeItemMetadata.ImageId))
      {
        // The id is uppercased before lookup, so image metadata keys must be uppercase; an unknown
        // id throws ExApplicationException.
        string imageId = treeItem.TreeItemMetadata.ImageId.ToUpper();

        CxClientImageMetadata imageMetadata;

        if (!CxAppContext.Instance.ImagesMetadata.TryGetValue(imageId, out imageMetadata)) throw new ExApplicationException(string.Format("Image <{0}> was not present in the images metadata", imageId));

        // A provider instance is created for each node that has an icon.
        IxImageProvider imageProvider = (IxImageProvider)CxTypeActivator.CreateInstance(imageMetadata.ProviderClassId);
        node.Icon = imageProvider[imageMetadata.ImageIndex];

      }

      // Recursion stops at items whose metadata has no child list; children are built through
      // GetUiItem, so overrides apply at every level.
      if (treeItem.TreeItemMetadata.TreeItems == null) { return; }
      foreach (CxTreeItem i in treeItem.TreeItems)
      {
        node.Nodes.Add((Node)GetUiItem(i));
      }
    }
    
  }
}
