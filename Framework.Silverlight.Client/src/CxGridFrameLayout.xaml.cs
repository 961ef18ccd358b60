/*
 * Layout control that holds the main data grid together with the navigation and filter parts, and
 * exposes the grid to its owner.
 */
using System;
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
	public partial class CxGridFrameLayout : UserControl, IDisposable
	{
		public CxGridFrameLayout()
		{
			InitializeComponent();
		}

		public CxDataGrid DataGrid
		{
			get
			{
				return grMain;
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			// The items source is detached before the children are cleared, and the navigation
			// part is disposed last.
			grMain.ItemsSource = null;
			LayoutRoot.Children.Clear();
			nbMain.Dispose();
		}

		#endregion

		internal void SetSearchResultCount(int resultCount)
		{
			// Passes the count on to the filter part, which shows it.
			ffMain.SetSearchResultCount(resultCount);
		}
	}
}
