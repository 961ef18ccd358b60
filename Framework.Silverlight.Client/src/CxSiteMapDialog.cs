/*
 * Dialog showing a site map as a tree. Each section gets an expanded root node, with one node for
 * every tree item at every depth, and each node's Tag holds the metadata it came from. CreateMap
 * walks the sections and CreateTreeMapItems recurses into child items, with no visibility check.
 * CreateMapItem styles each node and resolves an optional icon through the images metadata,
 * throwing if the id is missing.
 */
namespace Framework.Silverlight.Client
{
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Ink;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
	using AppServer;
	using Liquid;
	using Application=System.Windows.Application;

	public class CxSiteMapDialog : CxDialog
	{

		private readonly CxSiteMap m_siteMap = new CxSiteMap();

		/// <summary>
		/// Only a Cancel button is offered. The map goes into grid row 1 of the layout, and the
		/// button strip and layout root both take the EmptyAreaBackBrush resource, which becomes
		/// null if it is not a Brush.
		/// </summary>
		public CxSiteMapDialog()
		{
			Title = "Site Map";
			Buttons = NxDialogButtons.Cancel;
			HoldSizePercent = 80;
			IsFixedSize = true;
			
			Width = 400;
			
			m_siteMap.SetValue(Grid.RowProperty, 1);
			LayoutRoot.Children.Add(m_siteMap);

			m_btnsStack.Background = Application.Current.Resources["EmptyAreaBackBrush"] as Brush;
			LayoutRoot.Background = Application.Current.Resources["EmptyAreaBackBrush"] as Brush;

			
		}

		/// <summary>
		/// Each call appends more root nodes and does not clear the tree, so calling it twice
		/// duplicates the map.
		/// </summary>
		public void CreateMap(IEnumerable<CxClientSectionMetadata> sections)
		{

			foreach (var section in sections)
			{
				CreateSectionMapItems(section);
			}
		}

		/// <summary>
		/// Recursion goes as deep as the tree items nest, and a node with an empty TreeItems ends
		/// that branch.
		/// </summary>
		private void CreateTreeMapItems(Node root, IEnumerable<CxClientTreeItemMetadata> treeItems)
		{
			foreach (var treeItem in treeItems)
			{
				Node mapItem = CreateMapItem(treeItem, treeItem.Text, treeItem.ImageId);
				root.Nodes.Add(mapItem);

				CreateTreeMapItems(mapItem, treeItem.TreeItems);
			}
		}

		private void CreateSectionMapItems(CxClientSectionMetadata section)
		{
			Node mapRoot = CreateMapItem(section, section.Text, section.ImageId);

			m_siteMap.tree.Nodes.Add(mapRoot);

			CreateTreeMapItems(mapRoot, section.TreeItems);
		}

		private Node CreateMapItem(object source, string text, string imageId)
		{
			Node mapItem = new Node
			               {
			               	Title = text,
			               	Tag = source,
			               	Style = Application.Current.Resources["LiquidNode"] as Style,
			               	IsExpanded = true
			               };

			if (!string.IsNullOrEmpty(imageId))
			{
				string key = imageId.ToUpper();

				CxClientImageMetadata imageMetadata;

				// The lookup uses the upper-cased key, while the error message shows the id as
				// given.
				if (!CxAppContext.Instance.ImagesMetadata.TryGetValue(key, out imageMetadata))
					throw new ExApplicationException(string.Format("Image <{0}> was not present in the images metadata", imageId));

				IxImageProvider imageProvider = (IxImageProvider) CxTypeActivator.CreateInstance(imageMetadata.ProviderClassId);

				// The icon gets the provider's string directly, where the tool box builds a
				// BitmapImage from it.
				mapItem.Icon = imageProvider[imageMetadata.ImageIndex];

			}
			return mapItem;
		}

	}
}
