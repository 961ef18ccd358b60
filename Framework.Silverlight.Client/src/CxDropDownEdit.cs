/*
 * Builds the controls that show and pick an attribute's value from its row source:
 * CxRowSourceViewControl text views for view and grid-view cells, and a CxFilterComboBox for edit
 * and filter cells. Each control is bound to the binding it is given, which the CxEditCreator base
 * defaults to a two-way binding on the attribute's dynamic property Value. The view controls bind
 * their inner text box; the combos bind SelectedValue. Before binding, a combo's row source may be
 * changed on a cloned attribute: edit combos drop a leading empty item for non-nullable
 * attributes, and filter combos get a leading item with empty text. PrepareControlForEdit reads
 * the current value back from whichever of these controls it is handed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using AppServer = Framework.Silverlight.Client.AppServer;
namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Prepares controls for inserting in source grid cell.
    /// </summary>
    public class CxDropDownEdit : CxEditCreator
    {
        /// <summary>
        /// Prepares edited object from selected one
        /// </summary>
        public override object PrepareControlForEdit(CxAttribute attribute, FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            // A view control yields the text of its inner text box, a combo yields its
            // SelectedValue, and any other element yields null.
            var viewControl = editingElement as CxRowSourceViewControl;
            if (viewControl != null)
                return viewControl.internalTextBox.Text;
            var combo = editingElement as CxFilterComboBox;
            if (combo != null)
                return combo.SelectedValue;
            return null;
        }

        /// <summary>
        /// Creates drop down edit for inserting to grid cell
        /// </summary>
        protected override FrameworkElement CreateEditControl(CxAttribute attribute, Binding binding)
        {
            // Read-only metadata disables the combo but still builds it.
            var combo = new CxFilterComboBox
            {
                IsEnabled = !attribute.AttributeMetadata.ReadOnly,
                Height = 24
            };

            // For a non-nullable attribute whose first row-source item is the empty one (null, an
            // empty string or int.MinValue), that first item is dropped from a cloned attribute;
            // the shared attribute's row source stays untouched.
            if (!attribute.AttributeMetadata.Nullable && attribute.RowSource != null && attribute.RowSource.RowSourceData.Count > 0 &&
                (attribute.RowSource.RowSourceData[0].Value == null || attribute.RowSource.RowSourceData[0].Value.Equals(int.MinValue) ||
                 (attribute.RowSource.RowSourceData[0].Value is string && string.IsNullOrEmpty((string)attribute.RowSource.RowSourceData[0].Value))))
            {
                // Example: with Nullable false, the row source [(null), (1,"A"), (2,"B")] leaves
                // the combo only A and B. With Nullable true, or a first value of 1, the attribute
                // is used as is.
                var localAttribute = attribute.Clone();
                var localItem = new AppServer.CxClientRowSourceItem();
                localItem.Text = string.Empty;
                localAttribute.RowSource.RowSourceData.RemoveAt(0);
                combo.Attribute = localAttribute;
            }
            else
            {
                combo.Attribute = attribute;
            }
            combo.SetBinding( CxFilterComboBox.SelectedValueProperty, binding);            

            return combo;
        }

        /// <summary>
        /// Creates view control in edit mode grid cell
        /// </summary>
        protected override FrameworkElement CreateViewControl(CxAttribute attribute, Binding binding)
        {
            var viewControl = new CxRowSourceViewControl { Attribute = attribute };
            viewControl.internalTextBox.SetBinding(TextBox.TextProperty, binding);
            return viewControl;
        }

        protected override FrameworkElement CreateGridViewControl(CxAttribute attribute, Binding binding)
        {
            // Same as CreateViewControl except that GrigMode is set.
            var viewControl = new CxRowSourceViewControl(){ Attribute = attribute, GrigMode = true };
            viewControl.internalTextBox.SetBinding(TextBox.TextProperty, binding);
            return viewControl;
        }

        protected override FrameworkElement CreateGridEditControl(CxAttribute attribute, Binding binding)
        {
            // The base GetGridEditControl calls this method in both of its branches, so this check
            // alone decides the control. Read-only or non-editable attributes get the grid view
            // control; all others get the edit combo.
            if (attribute.AttributeMetadata.ReadOnly || !attribute.AttributeMetadata.Editable)
            {                
                return CreateGridViewControl(attribute, binding);
            }

            return CreateEditControl(attribute, binding);
        }

        public override FrameworkElement GetFilterControl(CxAttribute attribute, Binding binding)
        {
            var combo = new CxFilterComboBox();
            // Example: the row source [(1,"A")] becomes [("" text), (1,"A")] on the clone. An
            // empty row source, or one whose first value is null, is used as is.
            if (attribute.RowSource != null && attribute.RowSource.RowSourceData.Count > 0 &&
                (attribute.RowSource.RowSourceData[0].Value != null || (attribute.RowSource.RowSourceData[0].Value is string && !string.IsNullOrEmpty((string)attribute.RowSource.RowSourceData[0].Value))))
            {
                var localAttribute = attribute.Clone();
                var localItem = new AppServer.CxClientRowSourceItem();
                localItem.Text = string.Empty;
                localAttribute.RowSource.RowSourceData.Insert(0, localItem);
                combo.Attribute = localAttribute;
            }
            else
            {
                combo.Attribute = attribute;
            }
            combo.SetBinding(CxFilterComboBox.SelectedValueProperty, binding);            
            return combo;
        }
    }
}
