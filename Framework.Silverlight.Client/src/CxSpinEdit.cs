using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using AppServer = Framework.Silverlight.Client.AppServer;
using System.Windows.Input;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Prepares control templates for binding to attribute values and navigation rules
    /// </summary>
    public class CxSpinEdit : CxEditCreator
    {
        /// <summary>
        /// Prepares values for insert in Attribute after edit
        /// </summary>
        public override object PrepareControlForEdit(CxAttribute attribute, FrameworkElement editingElement,
            RoutedEventArgs editingEventArgs)
        {
            // Any element other than a NumericUpDown yields 0 rather than null.
            var control = editingElement as NumericUpDown;
            if (control == null)
            {
                return 0;
            }
            var keyEvent = editingEventArgs as KeyEventArgs;

            // F2 starts editing from the keyboard, so focus moves into the spinner to accept
            // typing.
            if (keyEvent != null && keyEvent.Key == Key.F2)
            {
                control.Focus();
            }            

            return control.Value;
        }

        /// <summary>
        /// Creates edit control for inserting to grid cell
        /// </summary>
        protected override FrameworkElement CreateEditControl(CxAttribute attribute, Binding binding)
        {
            // DecimalPlaces 0 shows whole numbers only, though the bound value is a double.
            var control = new NumericUpDown { DecimalPlaces = 0, IsEnabled = !attribute.AttributeMetadata.ReadOnly };
            // Without a MinValue or MaxValue in the metadata the range is not limited on that side.
            control.Minimum = attribute.AttributeMetadata.MinValue ?? double.MinValue;
            control.Maximum = attribute.AttributeMetadata.MaxValue ?? double.MaxValue;
            

            control.SetBinding(UpDownBase<double>.ValueProperty, binding);
            return control;

        }

        /// <summary>
        /// Creates view control for inserting to grid cell
        /// </summary>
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
            // The grid uses the same spinner as the form editor.
            return CreateEditControl(attribute, binding);
        }

    }
}
