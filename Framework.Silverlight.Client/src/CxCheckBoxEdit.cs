/*
 * Creates CheckBox editors for an attribute, bound through IsChecked to the supplied binding. The
 * edit control is enabled only when the attribute metadata is not read-only. The view control is
 * always disabled, and the grid edit control is also centred horizontally. The grid view control
 * uses the base default. PrepareControlForEdit hands back the box's current checked value and
 * focuses it when editing began with F2.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Input;


namespace Framework.Silverlight.Client {
  public class CxCheckBoxEdit : CxEditCreator {

    #region Methods (5)

    // Public Methods (1) 

    public override object PrepareControlForEdit(CxAttribute attribute, FrameworkElement editingElement, RoutedEventArgs editingEventArgs) {
      CheckBox checkBox = editingElement as CheckBox;
      if (checkBox == null) {
        // When the element is not a CheckBox, the result is the boxed value false, not null.
        return false;
      }

      KeyEventArgs ke = editingEventArgs as KeyEventArgs;
      if (ke != null && ke.Key == Key.F2) {
        checkBox.Focus();
      }

      // IsChecked is a nullable bool, so an indeterminate box yields null here.
      return checkBox.IsChecked;
    }

    // Protected Methods (4)

    protected override FrameworkElement CreateEditControl(CxAttribute attribute, Binding binding) {
      CheckBox control = new CheckBox();
      control.VerticalAlignment = VerticalAlignment.Center;
      control.IsEnabled = !attribute.AttributeMetadata.ReadOnly;
      control.SetBinding(CheckBox.IsCheckedProperty, binding);
      return control;
    }

    protected override FrameworkElement CreateViewControl(CxAttribute attribute, Binding binding) {
      // Reuses the edit control so the binding is identical, then disables it whatever the
      // read-only flag says.
      CheckBox control = (CheckBox) CreateEditControl(attribute, binding);
      control.VerticalAlignment = VerticalAlignment.Center;
      control.IsEnabled = false;
      return control;
    }

    protected override FrameworkElement CreateGridViewControl(CxAttribute attribute, Binding binding) {
      return CreateDefaultGridViewControl(attribute, binding);
    }

    protected override FrameworkElement CreateGridEditControl(CxAttribute attribute, Binding binding) {
      // Unlike the view control, the grid editor keeps IsEnabled from the attribute's ReadOnly
      // metadata.
      CheckBox control = (CheckBox)CreateEditControl(attribute, binding);
      control.HorizontalAlignment = HorizontalAlignment.Center;
      control.VerticalAlignment = VerticalAlignment.Center;
      return control;
    }

    #endregion Methods

  }


}
