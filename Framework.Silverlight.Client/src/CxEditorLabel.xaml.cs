/*
 * A label text with a required-field star. IsRequired is read back from the star's visibility:
 * true shows the star, false collapses it.
 */
using System.Windows;
using System.Windows.Controls;
namespace Framework.Silverlight.Client
{
	public partial class CxEditorLabel : UserControl
	{
		public CxEditorLabel()
		{
			InitializeComponent();
		}
		
		public string Text
		{
			get { return txtLabelText.Text; }
			set { txtLabelText.Text = value; }
		}

		public bool IsRequired
		{
			get { return txtStar.Visibility == Visibility.Visible; }
			set
			{
				txtStar.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
			}
		}
	}
}
