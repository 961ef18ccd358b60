/*
 * Event args and delegate carrying a section id and the tree node selected within it.
 */
using System;
using Liquid;

namespace Framework.Silverlight.Client
{
	internal delegate void DxNavigationChanged(object sender, CxNavigationChangedEventArgs e);

	internal class CxNavigationChangedEventArgs : EventArgs
	{
		public CxNavigationChangedEventArgs(string sectionId, Node treeItem)
		{
			SectionId = sectionId;
			TreeItem = treeItem;
		}

		public string SectionId { get; private set; }

		public Node TreeItem { get; private set; }
	}
}
