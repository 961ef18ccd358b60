/*
 * Supplies the controls for numeric attributes. View and grid-view cells use the base class
 * defaults, while form and grid editing both get a CxNumericUpDown with two decimals, the metadata
 * range and read-only flag, bound to the attribute. PrepareControlForEdit reads the current value
 * when a cell starts editing.
 */
using System;
using System.Windows.Controls;
using Framework.Silverlight.Client.AppServer;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Провайдер редактирования числовых атрибутов.
    /// </summary>
    public class CxCalcEdit : CxEditCreator
    {
        /// <summary>
        /// Returns 0 when the element is not a NumericUpDown; focus is moved only when editing was
        /// started by the F2 key.
        /// </summary>
        public override object PrepareControlForEdit(CxAttribute attribute, FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            NumericUpDown numericUpDown = editingElement as NumericUpDown;

            if (numericUpDown == null)
                return 0;

            KeyEventArgs ev = editingEventArgs as KeyEventArgs;
            if (ev != null && ev.Key == Key.F2)
                numericUpDown.Focus();

            return numericUpDown.Value;
        }

        protected override FrameworkElement CreateViewControl(CxAttribute attribute, Binding binding)
        {
            return CreateDefaultViewControl(attribute, binding);
        }

        protected override FrameworkElement CreateEditControl(CxAttribute attribute, Binding binding)
        {
            CxNumericUpDown control = new CxNumericUpDown();
            // Always two decimal places. Without a MinValue or MaxValue in the metadata the range
            // is not limited on that side.
            control.internalUpDown.DecimalPlaces = 2;
            control.internalUpDown.IsEnabled = !attribute.AttributeMetadata.ReadOnly;
            control.internalUpDown.Minimum = attribute.AttributeMetadata.MinValue ?? double.MinValue;
            control.internalUpDown.Maximum = attribute.AttributeMetadata.MaxValue ?? double.MaxValue;
            // The binding goes to the inner up-down control's Value, not to the wrapper.
            control.internalUpDown.SetBinding(NumericUpDown.ValueProperty, binding);

            // The first segment of the binding path names the dynamic property; for example,
            // "Price.Value" gives "Price", and a path without a dot is used whole.
            string[] parts = binding.Path.Path.Split('.');
            control.DinamicPropertyName = parts[0];

            return control;
        }

        protected override FrameworkElement CreateGridViewControl(CxAttribute attribute, Binding binding)
        {
            return CreateDefaultGridViewControl(attribute, binding);    
        }

        protected override FrameworkElement CreateGridEditControl(CxAttribute attribute, Binding binding)
        {
            // Grid editing uses the same control and settings as form editing.
            return CreateEditControl(attribute, binding);
        }
    }
}
