using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using AppServer = Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Prepares control templates for binding to attribute values
    /// </summary>
    public abstract class CxEditCreator
    {
        /// <summary>
        /// Prepares values for inserting into Attribute in DropDown edit
        /// <see cref="CxDropDownEdit"/>
        /// </summary>
        public abstract object PrepareControlForEdit(CxAttribute attribute, FrameworkElement editingElement, RoutedEventArgs editingEventArgs);

        /// <summary>
        /// Creates default control for view
        /// </summary>
        protected abstract FrameworkElement CreateViewControl(CxAttribute attribute, Binding binding);

        /// <summary>
        /// Creates default control for edit
        /// </summary>
        protected abstract FrameworkElement CreateEditControl(CxAttribute attribute, Binding binding);

        /// <summary>
        /// Creates default control for grid view
        /// </summary>
        protected abstract FrameworkElement CreateGridViewControl(CxAttribute attribute, Binding binding);

        /// <summary>
        /// Creates default control for grid edit
        /// </summary>
        protected abstract FrameworkElement CreateGridEditControl(CxAttribute attribute, Binding binding);
        
        /// <summary>
        /// Creates cell view control
        /// </summary>
        public FrameworkElement GetViewControl(CxAttribute attribute, Binding binding)
        {
            // A null binding falls back to the default two-way binding on the attribute's dynamic
            // property.
            var internalBinding = binding ?? GetBinding(attribute);
            return CreateViewControl(attribute, internalBinding);
        }

        /// <summary>
        /// Gets Attribute binding
        /// </summary>
        public virtual Binding GetBinding(CxAttribute attribute)
        {
            // Binds to the Value member of the dynamic property, e.g. DynamicPropertyName "Price"
            // gives path "Price.Value".
            var binding = new Binding
            {
                Mode = BindingMode.TwoWay,
                Path = new PropertyPath(attribute.DynamicPropertyName + ".Value"),
            };
            return binding;
        }

        /// <summary>
        /// Creates cell edit control
        /// </summary>
        public FrameworkElement GetEditControl(CxAttribute attribute, Binding binding)
        {
            var internalBinding = binding ?? GetBinding(attribute);

            // Read-only attributes get the view control instead of an editor.
            if (attribute.AttributeMetadata.ReadOnly)
            {
                return CreateViewControl(attribute, internalBinding);
            }

            return CreateEditControl(attribute, internalBinding);
        }

        /// <summary>
        /// Creates cell view control in grid with binding parametrization possibility
        /// </summary>
        public FrameworkElement GetGridViewControl(CxAttribute attribute, Binding binding)
        {
            var internalBinding = binding ?? GetBinding(attribute);
            return CreateGridViewControl(attribute, internalBinding);
        }

        /// <summary>
        /// Creates cell edit control in grid
        /// </summary>
        public FrameworkElement GetGridEditControl(CxAttribute attribute, Binding binding)
        {
            var internalBinding = binding ?? GetBinding(attribute);
            // Both branches call CreateGridEditControl, so read-only handling here is left to the
            // subclass override.
            if (attribute.AttributeMetadata.ReadOnly)
            {
                return CreateGridEditControl(attribute, internalBinding);
            }

            return CreateGridEditControl(attribute, internalBinding);
        }

        protected FrameworkElement CreateDefaultViewControl(CxAttribute attribute, Binding binding)
        {
            // A read-only TextBox rather than a TextBlock, so the shown text can still be selected
            // and copied.
            var viewControl = new TextBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                IsReadOnly = true,
                Style = (Style)CxAppContext.Instance.Resources["ReadonlyTextBoxStyle"]
            };
            viewControl.SetBinding(TextBox.TextProperty, binding);
            return viewControl;
        }

        protected FrameworkElement CreateDefaultGridViewControl(CxAttribute attribute, Binding binding)
        {
            var viewCOntrol = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                Padding = new Thickness(5, 0, 15, 0)
            };
            viewCOntrol.SetBinding(TextBlock.TextProperty, binding);
            return viewCOntrol;
        }

        /// <summary>
        /// Unlike the other getters this has no fallback, so binding must not be null and must
        /// carry a path.
        /// </summary>
        public virtual FrameworkElement GetFilterControl(CxAttribute attribute, Binding binding)
        {
            var txtBox = new CxTextBox
            {
                tbMain = {MaxLength = attribute.AttributeMetadata.MaxLength},      
            };
            txtBox.tbMain.SetBinding(TextBox.TextProperty, binding);
            // The first path segment is taken as the dynamic property name, e.g. "Price.Value"
            // gives "Price".
            var bindinProp = binding.Path.Path.Split('.');
            txtBox.DinamicPropertyName = bindinProp[0];                                     
            return txtBox;
        }
    }

}
