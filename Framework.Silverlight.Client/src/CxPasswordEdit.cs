/*
 * Edit creator for password attributes. Editing, in forms and in grids, uses a CxPasswordBox bound
 * through PasswordProperty, while viewing uses the default view controls. When editing starts,
 * PrepareControlForEdit selects the inner box's whole password and returns it as the starting
 * value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Framework.Silverlight.Client
{
    public class CxPasswordEdit : CxEditCreator
    {
        public override object PrepareControlForEdit(CxAttribute attribute, FrameworkElement editingElement,
            RoutedEventArgs editingEventArgs)
        {
            // Any element that is not the CxPasswordBox made by CreateEditControl starts with an
            // empty value.
            CxPasswordBox passwordBox = editingElement as CxPasswordBox;
            if (passwordBox == null)
                return string.Empty;
            PasswordBox pb = passwordBox.pbMain;

            pb.SelectAll();
            return pb.Password;
        }

        protected override FrameworkElement CreateEditControl(CxAttribute attribute, Binding binding)
        {
            // The inner PasswordBox takes its length limit and enabled state from the attribute
            // metadata, so a read-only attribute gets a disabled box.
            CxPasswordBox tb = new CxPasswordBox
                                   {
                                       pbMain =
                                           {
                                               MaxLength = attribute.AttributeMetadata.MaxLength,
                                               IsEnabled = !attribute.AttributeMetadata.ReadOnly
                                           }
                                   };
            tb.SetBinding(CxPasswordBox.PasswordProperty, binding);
            return tb;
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
            // Grid editing uses the same password box as form editing.
            return CreateEditControl(attribute, binding);
        }
    }
}
