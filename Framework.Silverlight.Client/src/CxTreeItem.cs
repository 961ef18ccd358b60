/*
 * Mirrors tree item metadata as a tree of CxTreeItem objects, built recursively in the constructor
 * in the same order as each metadata's TreeItems. The metadata and child list are fixed at
 * construction, while Frame is a separate, settable link to a frame.
 */
using System.Collections.Generic;
using CxClientTreeItemMetadata = Framework.Silverlight.Client.AppServer.CxClientTreeItemMetadata;

namespace Framework.Silverlight.Client
{
    public class CxTreeItem
    {
        readonly CxClientTreeItemMetadata m_treeItemMetadata;
        readonly List<CxTreeItem> m_treeItems = new List<CxTreeItem>();

        public CxTreeItem(CxClientTreeItemMetadata treeItemMetadata)
        {
            m_treeItemMetadata = treeItemMetadata;

            // A null TreeItems collection throws here, because foreach cannot run over null.
            foreach (var item in treeItemMetadata.TreeItems)
            {
                m_treeItems.Add(new CxTreeItem(item));
            }
        }

        public CxClientTreeItemMetadata TreeItemMetadata { get { return m_treeItemMetadata; } }

        public List<CxTreeItem> TreeItems { get { return m_treeItems; } }

		CxBaseFrame m_frame;
		public CxBaseFrame Frame 
		{ 
			get { return m_frame; } 
			set { m_frame = value; } 
		}

    }
}
