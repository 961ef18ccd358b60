/*
 * Supplies the controls for multi-line text attributes. Form and grid editing use a CxTextBox that
 * accepts Return, wraps text and scrolls as needed. The view control is that same box made
 * read-only and restyled, and grid cells show a one-line TextBlock.
 */
using System;
using System.Windows.Controls;
using Framework.Silverlight.Client.AppServer;
using System.Windows.Data;
using System.Windows;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Провайдер редактирования многострочных текстовых атрибутов.
    /// </summary>
    public class CxMemoEdit : CxEditCreator
    {
        /// <summary>
        /// Returns an empty string for any element that is not a TextBox; otherwise the box is
        /// switched to multi-line wrapping before its text is returned.
        /// </summary>
        public override object PrepareControlForEdit(CxAttribute attribute, FrameworkElement editingElement, System.Windows.RoutedEventArgs editingEventArgs)
        {
            TextBox textBox = editingElement as TextBox;

            if (textBox == null)
            {
                return string.Empty;
            }

            textBox.AcceptsReturn = true;
            textBox.TextWrapping = TextWrapping.Wrap;

            return textBox.Text;
        }

        protected override FrameworkElement CreateViewControl(CxAttribute attribute, Binding binding)
        {
            // Reuses the edit control so the binding and property name match, then only makes it
            // read-only with the shared read-only style.
            CxTextBox textBox = (CxTextBox)CreateEditControl(attribute, binding);
            textBox.tbMain.IsReadOnly = true;
            textBox.tbMain.Style = (Style)CxAppContext.Instance.Resources["ReadonlyTextBoxStyle"];
            return textBox;
        }

        protected override FrameworkElement CreateEditControl(CxAttribute attribute, Binding binding)
        {
            CxTextBox textBox = new CxTextBox
            {
                tbMain = {
                             AcceptsReturn = true,
                             TextWrapping = TextWrapping.Wrap,
                             VerticalScrollBarVisibility = ScrollBarVisibility.Auto
                         }
            };
            textBox.tbMain.SetBinding(TextBox.TextProperty, binding);

            // As in the numeric editor, "Notes.Value" gives the property name "Notes".
            string[] parts = binding.Path.Path.Split('.');
            textBox.DinamicPropertyName = parts[0];

            return textBox;
        }

        protected override FrameworkElement CreateGridViewControl(CxAttribute attribute, Binding binding)
        {
            // A grid cell shows the text on a single unwrapped line at a fixed 28-unit line
            // height.
            TextBlock control = new TextBlock
                                    {
                                        VerticalAlignment = VerticalAlignment.Top,
                                        Padding = new Thickness(5, 4, 15, 0),
                                        TextWrapping = TextWrapping.NoWrap,
                                        LineHeight = 28
                                    };
            control.SetBinding(TextBlock.TextProperty, binding);
            return control;
        }

        protected override FrameworkElement CreateGridEditControl(CxAttribute attribute, Binding binding)
        {
            return CreateEditControl(attribute, binding);
        }
    }
}
