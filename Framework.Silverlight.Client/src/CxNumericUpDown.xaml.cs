/*
 * Wraps an up-down control and writes each decimal typed into its inner text box into a
 * CxAttributeValue. That value is the one held by the property named DinamicPropertyName on the
 * bound CxBaseEntity. On load, the visual tree is searched for text boxes to hook TextChanged, and
 * that handler performs the write-back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Framework.Silverlight.Client
{
	public partial class CxNumericUpDown : UserControl
	{
		private TextBox m_internalTextBox = null;

		public string DinamicPropertyName { get; set; }

		public CxNumericUpDown()
		{
			InitializeComponent();
		}

        private void internalUpDown_Loaded(object sender, RoutedEventArgs e)
        {
			AssignTextChanged(internalUpDown);
        }

		/// <summary>
		/// Depth-first search. Each TextBox found is hooked and its own children are not searched.
		/// m_internalTextBox keeps the last one found.
		/// </summary>
		private void AssignTextChanged(DependencyObject root)
		{
			int childsCount = VisualTreeHelper.GetChildrenCount(root);

			for (int i = 0; i < childsCount; i++ )
			{
				DependencyObject childItem = VisualTreeHelper.GetChild(root, i);
              
				TextBox childTextBox = childItem as TextBox;

				if (childTextBox != null)
				{
					m_internalTextBox = childTextBox;
					childTextBox.TextChanged += new TextChangedEventHandler(txt_TextChanged);
				}
                else
				    AssignTextChanged(childItem);
			}
		}

        private void txt_TextChanged(object sender, TextChangedEventArgs e)
        {
			decimal value;
			
			// Text that does not parse as a decimal is ignored, and the attribute value is left
			// unchanged.
			if (decimal.TryParse(m_internalTextBox.Text, out value))
			{
				if (internalUpDown.DataContext is CxBaseEntity)
				{
					CxBaseEntity entity = internalUpDown.DataContext as CxBaseEntity;
					System.Reflection.PropertyInfo propertyInfo = entity.GetType().GetProperty(DinamicPropertyName);

					CxAttributeValue attributeValue = (CxAttributeValue)propertyInfo.GetValue(entity, null);
					attributeValue.Value = value;
                }
			}
        }
    }
}
