/*
 * Produces text-box controls for an attribute in edit, view, grid and filter contexts. Edit and
 * filter controls wrap a TextBox in CxTextBox, bind its Text and record the first binding-path
 * segment. Only the edit control copies the attribute's read-only flag. View and grid-view
 * controls come from base defaults, and the grid edit control reuses the edit control.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Framework.Silverlight.Client.AppServer;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace Framework.Silverlight.Client
{
    public class CxTextEdit: CxEditCreator
    {
        /// <summary>
        /// Returns the text as it was before editing began. When F2 starts the edit, the caret goes
        /// to the end with nothing selected. Any other trigger selects all the text so that typing
        /// replaces it. A non-TextBox element yields an empty string.
        /// </summary>
        public override object PrepareControlForEdit(CxAttribute attribute, FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            TextBox textBox = editingElement as TextBox;
            if (textBox == null)
            {
                return string.Empty;
            }
            else
            {
                string initialValueAsString = textBox.Text;
                int initialValueLength = initialValueAsString.Length;
                KeyEventArgs args = editingEventArgs as KeyEventArgs;
                if (args != null && args.Key == Key.F2)
                {
                    textBox.Select(initialValueLength, 0);
                    return initialValueAsString;
                }

                textBox.SelectAll();
                return initialValueAsString;
            }
        }

        protected override FrameworkElement CreateEditControl(CxAttribute attribute, Binding binding)
        {
            CxTextBox result = new CxTextBox();
            result.tbMain.MaxLength = attribute.AttributeMetadata.MaxLength;
            result.tbMain.IsReadOnly = attribute.AttributeMetadata.ReadOnly;
            result.tbMain.SetBinding(TextBox.TextProperty, binding);

            // Example: a path "Values.Name" gives DinamicPropertyName "Values". A path without
            // dots gives the whole path.
            string[] properties = binding.Path.Path.Split(new char[] { '.' });
            result.DinamicPropertyName = properties[0];
            return result;
        }

        protected override FrameworkElement CreateViewControl(CxAttribute attribute, Binding binding)
        {
            return CreateDefaultViewControl(attribute, binding);
        }

        protected override FrameworkElement CreateGridViewControl(CxAttribute attribute, Binding binding)
        {
            return CreateDefaultGridViewControl(attribute, binding);
        }

        protected override FrameworkElement CreateGridEditControl(CxAttribute attribute, Binding binding)
        {
            return CreateEditControl(attribute, binding);
        }

        /// <summary>
        /// Unlike the edit control, the read-only flag is not applied, so read-only attributes stay
        /// filterable.
        /// </summary>
        public override FrameworkElement GetFilterControl(CxAttribute attribute, Binding binding)
        {
            CxTextBox result = new CxTextBox();            
            result.tbMain.MaxLength = attribute.AttributeMetadata.MaxLength;
            result.tbMain.SetBinding(TextBox.TextProperty, binding);
            
            string[] properties = binding.Path.Path.Split(new char[] { '.' });
            result.DinamicPropertyName = properties[0];            
            return result;
        }
    }
}
