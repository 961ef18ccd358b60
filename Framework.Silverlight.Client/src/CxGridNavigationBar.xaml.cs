/*
 * Paging bar for a grid. It builds First, Back, Next, Last and Export buttons in code and keeps
 * the page label, row count, page-size combo and button states in step with three backing fields.
 * Button clicks go through ChangePageIndex, and the page-size combo goes through the PageSize
 * setter; both raise change events unless BeginUpdate has opened an update scope. Setting
 * CurrentPageIndex or TotalRecordAmount directly only refreshes the UI and raises no event.
 * Dispose detaches and nulls the buttons, after which button refreshes are skipped.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Framework.Silverlight.Client
{
	public partial class CxGridNavigationBar : UserControl, IDisposable
	{
		public CxGridNavigationBar()
		{
			InitializeComponent();

			btPageFirst.Height = 22;
			btPageFirst.Text = "First";
			btPageFirst.HintText = "Move to first page.";
			btPageFirst.image.Source = new BitmapImage(new Uri("arow-first.png", UriKind.RelativeOrAbsolute));
			btPageFirst.MouseLeftButtonUp += new MouseButtonEventHandler(btPageFirst_Click);
			btPageFirst.Margin = new Thickness(4, 7, 4, 4);
			pn1.Children.Insert(0, btPageFirst);

			btPageBack.Height = 22;
			btPageBack.Text = "Back";
			btPageBack.HintText = "Move to previous page.";
			btPageBack.image.Source = new BitmapImage(new Uri("arow-back.png", UriKind.RelativeOrAbsolute));
			btPageBack.MouseLeftButtonUp += new MouseButtonEventHandler(btPageBack_Click);
			btPageBack.Margin = new Thickness(4, 7, 35, 4);
			pn1.Children.Insert(1, btPageBack);

			btPageNext.Height = 22;
			btPageNext.ImageAllign = HorizontalAlignment.Right;
			btPageNext.HintText = "Move to next page.";
			btPageNext.Text = "Next";
			btPageNext.image.Source = new BitmapImage(new Uri("arow-next.png", UriKind.RelativeOrAbsolute));
			btPageNext.MouseLeftButtonUp += new MouseButtonEventHandler(btPageNext_Click);
			btPageNext.Margin = new Thickness(35, 7, 4, 4);
			// Inserting at index 3 needs pn1 to hold at least one child besides First and Back;
			// the first such child ends up at index 2, between Back and Next.
			pn1.Children.Insert(3, btPageNext);

			btPageLast.Height = 22;
			btPageLast.ImageAllign = HorizontalAlignment.Right;
			btPageLast.HintText = "Move to last page.";
			btPageLast.Text = "Last";
			btPageLast.image.Source = new BitmapImage(new Uri("arow-last.png", UriKind.RelativeOrAbsolute));
			btPageLast.MouseLeftButtonUp += new MouseButtonEventHandler(btPageLast_Click);
			btPageLast.Margin = new Thickness(4, 7, 35, 4);
			pn1.Children.Insert(4, btPageLast);

			btExport.Height = 22;
			btExport.ImageAllign = HorizontalAlignment.Center;
			btExport.image.Source = new BitmapImage(new Uri("export_to_excel_16x16.png", UriKind.RelativeOrAbsolute));
			btExport.MouseLeftButtonUp += new MouseButtonEventHandler(btExport_MouseLeftButtonUp);
			btExport.Margin = new Thickness(4, 5, 20, 4);
			btExport.HintText = "Export";
			pn2.Children.Add(btExport);

			// The fields are set directly, bypassing the setters, so no PageSizeChanged fires
			// during construction; the calls below then sync every control to these values.
			m_PageSize = 100;
			m_CurrentPageIndex = 1;

			UpdateUiCurrentPageOf();
			UpdateUiPageSize();
			UpdateUiTotalRecordAmount();
			UpdateUiButtonState();
		}

		protected void UpdateUiCurrentPageOf()
		{
			if (lbCurrentPageOf != null)
			{
				lbCurrentPageOf.Text = String.Format("Page {0} of {1}", CurrentPageIndex, TotalPageAmount);
			}
		}

		protected void UpdateUiTotalRecordAmount()
		{
			// The page count depends on the total, so the page label and buttons are refreshed
			// along with the row count.
			UpdateUiCurrentPageOf();
			UpdateUiButtonState();
			if (lbTotalRecords != null)
			{
				lbTotalRecords.Text = String.Format("Total rows: {0}", TotalRecordAmount);
			}
		}

		protected void UpdateUiPageSize()
		{
			if (cbPageSize != null)
			{
				// Items are matched by text, so cbPageSize must contain an item that reads exactly
				// as PageSize, such as "100" for the default; otherwise this throws.
				foreach (ComboBoxItem item in cbPageSize.Items)
				{
					if (Convert.ToString(item.Content) == PageSize.ToString())
					{
						cbPageSize.SelectedItem = item;
						return;
					}
				}
				
				throw new ExApplicationException(String.Format("Cannot update UI for page size {0}", PageSize));
			}
		}

		protected void UpdateUiButtonState()
		{
			// The buttons are null only after Dispose, which turns this into a no-op then.
			if (btPageFirst != null && btPageBack != null && btPageNext != null && btPageLast != null)
			{
				btPageFirst.IsEnabled = CurrentPageIndex == 1 ? false : true;
				btPageBack.IsEnabled = CurrentPageIndex == 1 ? false : true;
				// Next and Last are disabled on the last page; with 0 rows TotalPageAmount is 1,
				// so on page 1 all four buttons are disabled.
				btPageNext.IsEnabled = CurrentPageIndex == TotalPageAmount ? false : true;
				btPageLast.IsEnabled = CurrentPageIndex == TotalPageAmount ? false : true;
			}
		}

		public void UpdateUi()
		{
			UpdateUiTotalRecordAmount();
			UpdateUiPageSize();
			UpdateUiCurrentPageOf();
			UpdateUiButtonState();
		}

		#region Public properties
		public event DxPageIndexChanged PageIndexChanged;
		public event DxPageSizeChanged PageSizeChanged;
		public event EventHandler ExportToCsvClick;

		private int m_TotalRecordAmount;
		private int m_CurrentPageIndex;
		private int m_PageSize;

		protected int UpdateCounter { get; set; }
		/// <summary>
		/// BeginUpdate and EndUpdate nest through this counter. While it is above zero,
		/// PageIndexChanged and PageSizeChanged are not raised, though the UI still refreshes.
		/// </summary>
		protected bool IsInUpdateMode { get { return UpdateCounter > 0; } }

		[System.ComponentModel.DefaultValue(0)]
		public int TotalRecordAmount
		{  
			get
			{
				return m_TotalRecordAmount;
			}
			set
			{ 
				if (m_TotalRecordAmount != value)
				{
					m_TotalRecordAmount = value;
					UpdateUiTotalRecordAmount();
				}
			}
		}

		[System.ComponentModel.DefaultValue(1)]
		public int CurrentPageIndex
		{
			get
			{
				return m_CurrentPageIndex;
			}
			set
			{
				// Values below 1 become 1, and values above TotalPageAmount are kept as given.
				// PageIndexChanged is raised only by ChangePageIndex, not here.
				int pageIndex = Math.Max(1, value);
				if (m_CurrentPageIndex != pageIndex)
				{
					m_CurrentPageIndex = pageIndex;
					UpdateUiCurrentPageOf();
					UpdateUiButtonState();
				}
			}
		}

		[System.ComponentModel.DefaultValue(100)]
		public int PageSize
		{
			get
			{
				return m_PageSize;
			}
			set
			{
				if (m_PageSize != value)
				{
					int old = m_PageSize;
					// The field is updated before the UI refresh. If selecting the combo item
					// re-enters this setter with the same value, the equality check above stops
					// it.
					int newPageSize = m_PageSize = value;
					UpdateUiCurrentPageOf();
					UpdateUiPageSize();
					UpdateUiButtonState();
					if (!IsInUpdateMode && PageSizeChanged != null)
					{
						PageSizeChanged(this, new CxPageSizeChangedArgs{ OldPageSize = old, NewPageSize = newPageSize });
					}
				}
			}
		}

		public int TotalPageAmount
		{
			get
			{
				// Integer ceiling division: 250 rows at 100 per page gives 249/100+1 = 3, and 200
				// rows gives 199/100+1 = 2. For 0 rows, -1/100+1 = 1, because C# division
				// truncates toward zero.
				return (TotalRecordAmount -1)/ PageSize + 1;
			}
		}
		#endregion

		#region Button Event Handlers

		CxNavigationButton btPageFirst = new CxNavigationButton();
		CxNavigationButton btPageBack  = new CxNavigationButton();
		CxNavigationButton btPageNext  = new CxNavigationButton();
		CxNavigationButton btPageLast  = new CxNavigationButton();
		CxNavigationButton btExport    = new CxNavigationButton();

		private void btPageFirst_Click(object sender, RoutedEventArgs e)
		{
			ChangePageIndex(1);
		}

		public void ResetCurrentPageIndex()
		{
			CurrentPageIndex = 1;
		}

		private void btPageBack_Click(object sender, RoutedEventArgs e)
		{
			// Back and Next clamp to the first and last page; on page 1 Back yields 1, which
			// ChangePageIndex treats as no change, so no event fires.
			ChangePageIndex(Math.Max(CurrentPageIndex - 1, 1));
		}

		private void btPageNext_Click(object sender, RoutedEventArgs e)
		{
			ChangePageIndex(Math.Min(CurrentPageIndex + 1, TotalPageAmount));
		}

		private void btPageLast_Click(object sender, RoutedEventArgs e)
		{
			ChangePageIndex(TotalPageAmount);
		}

		protected void ChangePageIndex(int pageIndexNew)
		{
			int pageIndexOld = CurrentPageIndex;
			// The event fires only for a real change and carries both the old and the new page;
			// the setter applies the lower clamp and refreshes the UI.
			if (pageIndexOld != pageIndexNew)
			{
				CurrentPageIndex = pageIndexNew;
				if (!IsInUpdateMode && PageIndexChanged != null)
					PageIndexChanged(this, new CxPageIndexChangedArgs { CurrentPage = pageIndexNew, OldPage = pageIndexOld });
			}
		}

		#endregion

		private void cbPageSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ComboBox cb = sender as ComboBox;

			if (cb != null)
			{
				ComboBoxItem item = cb.SelectedItem as ComboBoxItem;

				if (item != null)
				{
					// The item content must parse as an integer, or Convert.ToInt32 throws.
					PageSize = Convert.ToInt32(item.Content);
				}
			}
		}

		public void BeginUpdate()
		{
			UpdateCounter++;
		}

		public void EndUpdate()
		{
			// Clamped at zero so an extra EndUpdate cannot leave the counter negative. For
			// example, Begin, Begin, End leaves 1 and nothing refreshes; the next End reaches 0
			// and refreshes everything. Changes made inside the scope are not raised as events
			// afterwards.
			UpdateCounter =  Math.Max(0,UpdateCounter - 1);
			if (UpdateCounter == 0)
			{
				UpdateUiCurrentPageOf();
				UpdateUiPageSize();
				UpdateUiTotalRecordAmount();
				UpdateUiButtonState();
			}
		}

		private void btExport_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (ExportToCsvClick != null)
				ExportToCsvClick(this,EventArgs.Empty);
		}


		public void Dispose()
		{
			LayoutRoot.Children.Clear();
			pn1.Children.Clear();
			pn2.Children.Clear();
			// Removing a freshly created delegate works because delegates compare equal by target
			// and method.
			btExport.MouseLeftButtonUp -= new MouseButtonEventHandler(btExport_MouseLeftButtonUp);
			btPageBack.MouseLeftButtonUp -= new MouseButtonEventHandler(btPageBack_Click);
			btPageNext.MouseLeftButtonUp -= new MouseButtonEventHandler(btPageNext_Click);
			btPageFirst.MouseLeftButtonUp -= new MouseButtonEventHandler(btPageFirst_Click);
			btPageLast.MouseLeftButtonUp -= new MouseButtonEventHandler(btPageLast_Click);
			this.btExport.Dispose();
			this.btPageBack.Dispose();
			this.btPageNext.Dispose();
			this.btPageFirst.Dispose();
			this.btPageLast.Dispose();
			// After this, UpdateUiButtonState skips its work if a property is set on the disposed
			// bar.
			btExport = null;
			btPageBack = null;
			btPageNext = null;
			btPageFirst = null;
			btPageLast = null;
			this.Content = null;
		}
	}
}
