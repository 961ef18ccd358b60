/*
 * Marker column shown at the left of the grid. Each cell holds a marker control whose check box
 * follows the row's IsCurrent and whose text follows UiBridgeProperty. Display and editing produce
 * identical elements. Every marker gets a reference to the owning grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Framework.Silverlight.Client
{
	public class CxGridCursorColumn : DataGridBoundColumn, IDisposable
	{
		/// <summary>
		/// Грид, в котором располагается данная колонка.
		/// </summary>
		private CxDataGrid m_DataGrid;

		/// <summary>
		/// The column is fixed at 18 pixels, has an empty header, and cannot be sorted, resized,
		/// reordered or edited by the user.
		/// </summary>
		public CxGridCursorColumn(CxDataGrid dataGrid)
		{
			CanUserSort = false;
			CanUserResize = false;
			CanUserReorder = false;
			IsReadOnly = true;
			Header = string.Empty;
			Width = new DataGridLength(18);            
			MinWidth = 1;
			m_DataGrid = dataGrid;
		}

		protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
		{
			CxGridMarker marker = new CxGridMarker();

			// Both bindings have no Source, so they resolve against the row item that is the
			// cell's data context.
			Binding checkBinging = new Binding()
			{
				Mode = BindingMode.TwoWay,
				Path = new PropertyPath("IsCurrent")
			};
			marker.innerChk.SetBinding(CheckBox.IsCheckedProperty, checkBinging);

			Binding textBinging = new Binding()
			{
				Mode = BindingMode.TwoWay,
				Path = new PropertyPath("UiBridgeProperty")
			};
			marker.innerTxt.SetBinding(TextBlock.TextProperty, textBinging);

			// The marker needs the owning grid; markers built after Dispose receive null here.
			marker.OwnerDataGrid = m_DataGrid;


			return marker;
		}


		protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
		{
			CxGridMarker marker = new CxGridMarker();

			Binding checkBinging = new Binding()
			{
				Mode = BindingMode.TwoWay,
				Path = new PropertyPath("IsCurrent")
			};
			marker.innerChk.SetBinding(CheckBox.IsCheckedProperty, checkBinging);

			Binding textBinging = new Binding()
			{
				Mode = BindingMode.TwoWay,
				Path = new PropertyPath("UiBridgeProperty")
			};
			marker.innerTxt.SetBinding(TextBlock.TextProperty, textBinging);

			marker.OwnerDataGrid = m_DataGrid;

			return marker;
		}

		/// <summary>
		/// There is no editable value to capture, so null is returned as the unedited value.
		/// </summary>
		protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
		{
			return null;
		}

		#region IDisposable Members

		public void Dispose()
		{
			// Markers created earlier keep their own OwnerDataGrid reference; only new ones are
			// affected.
			m_DataGrid = null;
		}

		#endregion
	}
}
