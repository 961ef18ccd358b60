/*
 * Builds the control for a "panel" layout element. If the element names a ControlClassId, that
 * class is created and used as it is. Otherwise a CxEditPanel is filled with the entity usage's
 * visible editable attributes placed on that panel. GetAttributesForPanel picks the attributes,
 * and CreateEditPairs turns each one into a label followed by its editor, repeated once per
 * spanned column. GetUiElement then lays that flat list left to right and top to bottom into
 * alternating label and editor columns. The open mode decides between edit and view controls and
 * whether labels are marked required.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using Framework.Silverlight.Client.AppServer;
using System;

namespace Framework.Silverlight.Client
{
    public class CxPanelBuilder : CxLayoutBuilder
    {
        public CxPanelBuilder(CxAutoLayoutFrame rootFrame): base(rootFrame)
        {
        }


        public override string TargetType
        {
            get { return "panel"; }
        }
        public override FrameworkElement GetUiElement(CxLayoutElement element, CxEntityUsage entityUsage, CxBaseEntity entity,
            NxOpenMode openMode)
        {
            if (!string.IsNullOrEmpty(element.ControlClassId))
            {
                // The custom panel path places no attributes, and the cast throws if the created
                // type is not a CxEditPanel.
                var panel = (CxEditPanel)CxTypeActivator.CreateInstance(element.ControlClassId);
                SetRowAndColumn(panel, element);
                return panel;
            }
            
            CxEditPanel pnl = new CxEditPanel
                                  {
                                      Text = element.Text,
                                  };
            SetRowAndColumn(pnl, element);

            var attrs = GetAttributesForPanel(entityUsage, element.Id);
            var components = CreateEditPairs(attrs, entity, openMode);
            // Example: 3 attributes, none spanning, give 6 components, so 3*4+6 = 18 cells. With
            // the default 4 grid columns that is floor(18/4) = 4 rows, while the 6 components fill
            // only the first 2 rows.
            var emptyCellsCount = attrs.Count() * 4 + components.Count;
            // ColumnsCount counts label/editor pairs per row, and each pair takes two grid
            // columns; zero or less means 2 pairs.
            var columnsCount = (element.ColumnsCount > 0 ? element.ColumnsCount : 2) * 2;
            var rowsCount = (int) Math.Floor(emptyCellsCount/(float) columnsCount);
            // With no attributes the count is 0, so one row is still created.
            if (rowsCount < 1)
            {
                rowsCount = 1;
            }
            for (int i = 0; i < columnsCount; i++)
            {
                ColumnDefinition cd = new ColumnDefinition();
                // Odd columns hold editors and share the spare width; even columns hold labels and
                // size to their content.
                if (i%2 == 1)
                {
                    cd.Width = new GridLength(1, GridUnitType.Star);
                }
                else
                {
                    cd.Width = new GridLength(0, GridUnitType.Auto);
                }
                pnl.LayoutRoot.ColumnDefinitions.Add(cd);
            }

            for (int i = 0; i < rowsCount; i++)
            {
                RowDefinition rw = new RowDefinition {Height = new GridLength(0, GridUnitType.Auto)};
                pnl.LayoutRoot.RowDefinitions.Add(rw);
            }

            FrameworkElement lastEl = null;
            var attrNum = 0;
            for (int y = 0; y < pnl.LayoutRoot.RowDefinitions.Count; y++)
            {
                for (int x = 0; x < pnl.LayoutRoot.ColumnDefinitions.Count; x++)
                {
                    // Once every component is placed, the remaining cells are just passed over.
                    if (attrNum > (components.Count - 1))
                        continue;
                    var curEl = components[attrNum];
                    // A control with ControlWidth n appears n times in a row in the list. Only its
                    // first occurrence is added and positioned; the repeats only advance the
                    // cursor over the cells its column span covers.
                    if (lastEl == null || lastEl != curEl)
                    {
                        curEl.SetValue(Grid.RowProperty, y);
                        curEl.SetValue(Grid.ColumnProperty, x);
                        pnl.LayoutRoot.Children.Add(components[attrNum]);
                        lastEl = curEl;
                    }
                    attrNum++;
                }
            }
            return pnl;
        }

        private IEnumerable<CxAttribute> GetAttributesForPanel(CxEntityUsage entityUsage, string panelId)
        {
            // "PNDEFAULT" is compared case-insensitively and collects attributes with no
            // placement; any other id matches the placement ignoring case. Both paths also require
            // VisibleInDetailsView.
            if (panelId.ToUpper() == "PNDEFAULT")
            {
                return entityUsage.EditableAttributes.Values.Where(
                    attr => string.IsNullOrEmpty(attr.AttributeMetadata.СontrolPlacement) && attr.VisibleInDetailsView);
            }
            return entityUsage.EditableAttributes.Values.Where(
                attr =>
                string.Equals(attr.AttributeMetadata.СontrolPlacement, panelId, StringComparison.OrdinalIgnoreCase) &&
                attr.VisibleInDetailsView);
        }

        /// <summary>
        /// A label is required only for a non-nullable attribute opened in Edit, New, ChildEdit or
        /// ChildNew mode.
        /// </summary>
        public bool IsLabelRequired(CxClientAttributeMetadata attributeMetadata, NxOpenMode openMode)
        {
            if (!attributeMetadata.Nullable &&
                (openMode == NxOpenMode.Edit ||
                 openMode == NxOpenMode.New ||
                 openMode == NxOpenMode.ChildEdit ||
                 openMode == NxOpenMode.ChildNew))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The same modes in which IsLabelRequired marks labels as required.
        /// </summary>
        private bool IsEditMode(NxOpenMode openMode)
        {
            if (openMode == NxOpenMode.Edit ||
                 openMode == NxOpenMode.ChildEdit ||
                 openMode == NxOpenMode.New ||
                 openMode == NxOpenMode.ChildNew)
            {
                return true;
            }
            return false;
        }

    /// <summary>
    /// Each attribute adds its label first, then its editor, so labels land in even grid columns
    /// and editors in odd ones.
    /// </summary>
    private IList<FrameworkElement> CreateEditPairs(IEnumerable<CxAttribute> attributes, CxBaseEntity entity, NxOpenMode openMode)
    {
        var retval = new List<FrameworkElement>();
        foreach (var attribute in attributes)
        {
            var label = new CxEditorLabel
                            {
                                Margin = new Thickness(20, 6, 10, 0),
                                Text = attribute.AttributeMetadata.Caption,
                                IsRequired = IsLabelRequired(attribute.AttributeMetadata, openMode)
                            };
            retval.Add(label);

            FrameworkElement el;
            var controlId = CxAttributeUtils.GetControl(attribute);
            var editCreator = CxAppContext.Instance.EditCreators[controlId];

            // In editing modes, an attribute gets an edit control only if it is not ReadOnly and
            // is Editable; in every other case it gets a view control.
            if (IsEditMode(openMode))
            {
                if (!attribute.AttributeMetadata.ReadOnly && 
                    attribute.AttributeMetadata.Editable) 
                    el = editCreator.GetEditControl(attribute, null);
                else
                    el = editCreator.GetViewControl(attribute, null);
            }

            else
            {
                el = editCreator.GetViewControl(attribute, null);
            }
            el.Margin = new Thickness(0, 3, 0, 5);
            if (attribute.AttributeMetadata.ControlHeight > 0)
            {
                el.Height = attribute.AttributeMetadata.ControlHeight;
            }
            // Bindings in the control resolve against the entity.
            el.DataContext = entity;
            // Drop-down editors get extra preparation only in editing modes, after the DataContext
            // is assigned.
            if (editCreator is CxDropDownEdit && IsEditMode(openMode))
            {
                editCreator.PrepareControlForEdit(attribute, el, null);
            }
            if (attribute.AttributeMetadata.ControlWidth > 0)
            {
                el.SetValue(Grid.ColumnSpanProperty, attribute.AttributeMetadata.ControlWidth);
            }
            if (attribute.AttributeMetadata.ControlHeight > 0)
            {
                el.Height = attribute.AttributeMetadata.ControlHeight;
            }

            if (attribute.AttributeMetadata.ControlWidth > 0)
            {
                // Example with 4 grid columns and ControlWidth 3: the label goes in column 0 and
                // the control at column 1, spanning columns 1 to 3. Its three list entries move
                // the layout cursor to the next row.
                for (int i = 0; i < attribute.AttributeMetadata.ControlWidth; i++)
                {
                    retval.Add(el);
                }
            } else
            {
                retval.Add(el);
            }
            
        }

        return retval;
    }

        /// <summary>
        /// Chooses edit or view control from the flag alone, using the same editor lookup as
        /// CreateEditPairs but without the ReadOnly/Editable checks.
        /// </summary>
        private FrameworkElement GetControl(CxAttribute attribute, bool isEdit)
        {
            var controlId = CxAttributeUtils.GetControl(attribute);

            var editCreator = CxAppContext.Instance.EditCreators[controlId];
            if (isEdit)
                return editCreator.GetEditControl(attribute, null);
            return editCreator.GetViewControl(attribute, null);
        }
    }

}
