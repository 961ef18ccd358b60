/*
 * A user control that signals hover state by writing a text string into innerTxt, and shows or
 * hides a cursor image that follows its check box. On mouse enter it works out its own offset
 * inside OwnerDataGrid and writes "show_cmd_bar", a new GUID and the X;Y offset. On mouse leave it
 * writes "hide_cmd_bar" and a new GUID.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace Framework.Silverlight.Client
{
	public  partial class CxGridMarker : UserControl
	{

		CxDataGrid _owner;

		public CxGridMarker()
		{
			// Required to initialize variables
			InitializeComponent();
		}

		private void ShowCommands()
		{
			Point parentPosition = new Point(0,0);
			try
			{
				// If the transform throws, the exception is swallowed and the offset stays (0,0).
				parentPosition = this.TransformToVisual(OwnerDataGrid).Transform(new Point());
 
			}
			catch
			{
			    
			}
			// The fresh GUID makes each written text differ from the one before, even for the same
			// offset.
			innerTxt.Text = "show_cmd_bar" + Guid.NewGuid().ToString() + ":" + parentPosition.X + ";" + parentPosition.Y;
		}

		private void HideCommands()
		{
			innerTxt.Text = "hide_cmd_bar" + Guid.NewGuid().ToString();
		}

		private void LayoutRoot_MouseEnter(object sender, MouseEventArgs e)
		{
			ShowCommands();
		}

		private void LayoutRoot_MouseLeave(object sender, MouseEventArgs e)
		{
			HideCommands();
		}

		private void innerChk_Checked(object sender, RoutedEventArgs e)
		{
			// The current IsChecked value is read rather than assumed, so a null (indeterminate)
			// state also collapses the image.
			cursorImg.Visibility = innerChk.IsChecked == true ?
			    Visibility.Visible : Visibility.Collapsed;
		}

		private void innerChk_Unchecked(object sender, RoutedEventArgs e)
		{
			cursorImg.Visibility = innerChk.IsChecked == true ?
			    Visibility.Visible : Visibility.Collapsed;
		}

		public CxDataGrid OwnerDataGrid
		{
			get { return _owner; }
			set { _owner = value; }
		}
	}
}
