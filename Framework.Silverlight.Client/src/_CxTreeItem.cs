/*
 * Copies tree item metadata into a client-side node whose properties are set only in the
 * constructor. Building the root node recursively builds every descendant, so one constructor call
 * yields the whole tree.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using Framework.Silverlight.Client;
using Framework.Silverlight.Client.AppServer; 

namespace Framework.Silverlight.Client {
  public class _CxTreeItem {

    #region Fields (8)

    public string Id { get; private set; }
    public string Text { get; private set; }
    public bool Visible { get; private set; }
    public string ImageId { get; private set; }
    public string EntityUsageId { get; private set; }
    public string FrameClassId { get; private set; }
    public bool Expanded { get; private set; }
    public IList<_CxTreeItem> TreeItems { get; private set; }

    public _CxTreeItem(CxClientTreeItemMetadata treeItemMetadata) {
      Id = treeItemMetadata.Id;
      Text = treeItemMetadata.Text;
      Visible = treeItemMetadata.Visible;
      ImageId = treeItemMetadata.ImageId;
      // Holds the metadata's EntityMetadataId value.
      EntityUsageId = treeItemMetadata.EntityMetadataId;
      FrameClassId = treeItemMetadata.FrameClassId;
      Expanded = treeItemMetadata.Expanded;
      // The list stays empty when the metadata has no children.
      TreeItems = new List<_CxTreeItem>();

      // Children keep the metadata's order, and each child builds its own subtree before the next
      // child is added.
      foreach (CxClientTreeItemMetadata item in treeItemMetadata.TreeItems) {
        TreeItems.Add(new _CxTreeItem(item));
      }
    }

    #endregion Fields

  }



}
