using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
	public partial class CxTreeView : UserControl
	{
		#region '' Constructor ''
		public CxTreeView()
		{
			InitializeComponent();
		}

		#endregion
		#region '' Public methods ''
		/// <summary>
		/// Searches the node with the specified Id.
		/// </summary>
		/// <returns>found node or null.</returns>
		public Liquid.Node GetNodeByTreeItemId(string id)
		{
			return tvMain.Get(id);
		}

		/// <summary>
		/// Unselects all items
		/// </summary>
		public void UnselectAll()
		{
			UnselectAllRecursive(tvMain.Nodes);
		}

		/// <summary>
		/// Selects the specified node.
		/// </summary>
		/// <param name="node">The node to select.</param>
		public void SetSelected(Liquid.Node node)
		{
			tvMain.SetSelected(node);
        }
		#endregion
		#region '' Helper methods ''
		/// <summary>
		/// Clears IsSelected on each node and then on its children, so nodes at every depth are
		/// reset, not only the top level.
		/// </summary>
		private void UnselectAllRecursive(IEnumerable<Liquid.Node> nodes)
		{
			foreach (Liquid.Node child in nodes)
			{
				child.IsSelected = false;
				UnselectAllRecursive(child.Nodes);
			}
		}
		#endregion
	}
}
