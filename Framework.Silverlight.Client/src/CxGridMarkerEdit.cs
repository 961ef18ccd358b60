/*
 * Supplies the controls for a grid marker column. In grid view it shows a CxGridMarker whose
 * cursor image visibility is bound to IsCurrent. For editing, in a form or in the grid, it uses a
 * CxTextBox bound to the value and limited by the attribute's MaxLength and ReadOnly. Outside the
 * grid it uses the default view control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Framework.Silverlight.Client.AppServer;

using Key=System.Windows.Input.Key;

namespace Framework.Silverlight.Client
{
  public class CxGridMarkerEdit : CxEditCreator
  {
    /// <summary>
    /// Returns the cell text as it was when editing began, or an empty string if the editor is not
    /// a TextBox. F2 puts the caret after the last character: for "abc" that is Select(3, 0). Any
    /// other key, a non-key event or no event selects all the text, so typing replaces it.
    /// </summary>
    public override object PrepareControlForEdit(CxAttribute attribute, FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
    {
      // Get current cell value and save it.
      var textBoxControl = editingElement as TextBox;

      if (textBoxControl == null)
        return string.Empty;

      string textBoxValue = textBoxControl.Text;

      int textLength = textBoxValue.Length;

      KeyEventArgs input = editingEventArgs as KeyEventArgs;

      if (input != null && input.Key == Key.F2) // Test for F2 key to put the cursor at the end of the text.
      {
        textBoxControl.Select(textLength, 0);
      }
      else // not pressing the F2 key or input was null
      {
        textBoxControl.SelectAll();
      }

      return textBoxValue;
    }

    protected override FrameworkElement CreateEditControl(CxAttribute attribute, Binding binding)
    {
      var control = new CxTextBox
                      {
                        tbMain = 
                        {
                          MaxLength = attribute.AttributeMetadata.MaxLength,
                          IsReadOnly = attribute.AttributeMetadata.ReadOnly
                        }
                      };

      control.tbMain.SetBinding(TextBox.TextProperty, binding);

      // Only the first path segment is kept: "Row.Name" gives "Row", and a path with no dot is
      // kept whole.
      string[] path = binding.Path.Path.Split('.');

      control.DinamicPropertyName = path[0];

      return control;
    }

    protected override FrameworkElement CreateViewControl(CxAttribute attribute, Binding binding)
    {
      return CreateDefaultViewControl(attribute, binding);
    }

    protected override FrameworkElement CreateGridViewControl(CxAttribute attribute, Binding binding)
    {
      CxGridMarker control = new CxGridMarker();
      // The attribute binding passed in is not used here. With no Source set, IsCurrent is
      // resolved against the marker image's inherited data context.
      Binding visibilityBinding = new Binding
                                    {
                                      Mode = BindingMode.TwoWay,
                                      Path = new PropertyPath("IsCurrent", new object[0])
                                    };
      control.cursorImg.SetBinding(UIElement.VisibilityProperty, visibilityBinding);
      return control;
    }

    /// <summary>
    /// Grid editing reuses the same text box editor as form editing.
    /// </summary>
    protected override FrameworkElement CreateGridEditControl(CxAttribute attribute, Binding binding)
    {
      return CreateEditControl(attribute, binding);
    }


  }
}
