/*
 * Client-side view of a section. It holds the section metadata and builds one CxTreeItem for each
 * tree-item entry, in metadata order, at construction time.
 */
using System.Collections.Generic;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	public class CxSection
	{
		#region Member

		private readonly CxClientSectionMetadata m_sectionMetadata;
		private readonly List<CxTreeItem> m_treeItems = new List<CxTreeItem>();

		#endregion Member

		#region Constructors

		public CxSection(CxClientSectionMetadata sectionMetadata)
		{
			m_sectionMetadata = sectionMetadata;

			// Built only once. Later changes to the metadata's TreeItems are not reflected, and a
			// null metadata throws here.
			foreach(CxClientTreeItemMetadata treeItemMetadata in sectionMetadata.TreeItems)
			{
				m_treeItems.Add(new CxTreeItem(treeItemMetadata));
			}
		}

		#endregion Constructors

		#region Properties

		public CxClientSectionMetadata SectionMetadata
		{
			get { return m_sectionMetadata; }
		}

		public List<CxTreeItem> TreeItems
		{
			get { return m_treeItems; }
		}

		#endregion Properties
	}
}
