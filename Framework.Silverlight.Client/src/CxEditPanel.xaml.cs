/*
 * Panel that shows a text through its inner text block. Once loaded, it subscribes to LostFocus on
 * its editable text boxes.
 */
using System.Windows;
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
	public partial class CxEditPanel : UserControl
	{
		public CxEditPanel()
		{
			InitializeComponent();
		}

		public string Text
		{
			get
			{
				return m_pnlText.Text;
			}
			set
			{
				m_pnlText.Text = value;
			}
		}

		private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
		{
			// Only direct children of LayoutRoot are checked, so text boxes nested inside other
			// panels are not hooked.
			foreach (UIElement element in LayoutRoot.Children)
			{
				TextBox textBox = element as TextBox;
				// Read-only text boxes are skipped.
				if (textBox != null && !textBox.IsReadOnly)
				{
					textBox.LostFocus += new RoutedEventHandler(textBox_LostFocus);
				}
			}
		}

		private void textBox_LostFocus(object sender, RoutedEventArgs e)
		{
			TextBox textBox = (TextBox)sender;
		}
	}
}
