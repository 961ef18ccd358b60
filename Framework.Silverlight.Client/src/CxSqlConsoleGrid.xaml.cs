/*
 * Renders a query result given as XML into a Grid of CxSqlConsoleGridCell controls. Init turns
 * each c element into one column, with its n attribute as the row-0 header and its i children in
 * rows 1 onward. Rows are added only as a longer column needs them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Xml.Linq;

namespace Framework.Silverlight.Client
{
	public partial class CxSqlConsoleGrid : UserControl
	{
		#region Init

		public CxSqlConsoleGrid()
		{
			InitializeComponent();
		}

		public void Init(XElement tableXml)
		{
			var isError = tableXml.Attribute("isError");
			// Only the presence of isError counts, whatever its value; it marks every cell of the
			// table.
			var isErrorBool = !(isError == null);

			List<XElement> columnsOfTable = tableXml.Elements().Where(clm => clm.Name == "c").ToList();
			int column = 0;

			foreach (var col in columnsOfTable)
			{
				var itemNumInColumn=0;

				SetColumn(grid);

				// Rows are shared by all columns, so the header row is added once and the grid
				// grows to the longest column. For example, columns of 3 and 1 items give rows 0
				// to 3, and the second column adds no rows.
				if (grid.RowDefinitions.Count == 0)
				{
					SetRow(grid);
					itemNumInColumn++;
				}
				else
				{
					itemNumInColumn = 1;
				}

				// Each c element must carry an n attribute, because its Value is read directly.
				var cellHeader = CreateTextBlock(col.Attribute("n").Value, column, 0, isErrorBool, true);

				grid.Children.Add(cellHeader);

				List<XElement> itemsOfColumn = col.Elements().Where(item => item.Name == "i").ToList();

				foreach (var item in itemsOfColumn)
				{
					if (grid.RowDefinitions.Count <= itemNumInColumn)
					{
						SetRow(grid);
					}

					var cell = CreateTextBlock(item.Value, column, itemNumInColumn, isErrorBool, false);

					grid.Children.Add(cell);

					itemNumInColumn++;
				}
				
				column++;
			}
		}

		private void SetColumn(Grid targetGrid)
		{
			ColumnDefinition cd = new ColumnDefinition();
			cd.Width = new GridLength(0, GridUnitType.Auto);
			targetGrid.ColumnDefinitions.Add(cd);
		}

		private void SetRow(Grid targetGrid)
		{
			RowDefinition rd = new RowDefinition();
			rd.Height = new GridLength(1, GridUnitType.Auto);
			targetGrid.RowDefinitions.Add(rd);
		}

		private UIElement CreateTextBlock(string text, int column, int row, bool isError, bool isHeader)
		{
			CxSqlConsoleGridCell uiElem = new CxSqlConsoleGridCell();
			uiElem.Init(text);
			uiElem.IsError = isError;
			uiElem.IsHeader = isHeader;
			uiElem.SetValue(Grid.ColumnProperty, column);
			uiElem.SetValue(Grid.RowProperty, row);

			return uiElem;
		}

		#endregion

		#region dependency properties

		public static readonly DependencyProperty ResultTableProperty = DependencyProperty.Register("ResultTable", typeof(XElement), typeof(CxSqlConsoleGrid), null);
		public XElement ResultTable
		{
			get { return (XElement)GetValue(ResultTableProperty); }
			set 
			{ 
				// Init runs only through this setter. A value set by SetValue, such as from a
				// binding, does not rebuild the grid, because no change callback is registered.
				SetValue(ResultTableProperty, value);

				Init(value);
			}
		}
		#endregion
	}
}
