/*
 * DataGrid column bound to one CxAttribute that hands creation of view and edit elements, and edit
 * preparation, to a CxEditCreator. The constructor takes the binding from the creator and the
 * caption and width from the attribute metadata, and makes the column sortable.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
  public class CxGridBoundColumn : DataGridBoundColumn
  {
    private CxAttribute m_Attribute;
    private CxEditCreator m_Creator;

    public new object Header
    {
      get { return base.Header; }
      set { base.Header = value; }
    }

    public CxAttribute Attribute
    {
      get => m_Attribute;
      protected set => m_Attribute = value;
    }

    public CxEditCreator Creator
    {
      get => m_Creator;
      protected set => m_Creator = value;
    }

    public CxGridBoundColumn(CxAttribute attribute, CxEditCreator creator)
      : base()
    {
      Attribute = attribute;
      Creator = creator;
      // The binding is built once here and reused for both the view control and the edit control.
      Binding = Creator.GetBinding(attribute);
      Header = attribute.AttributeMetadata.Caption;
      CanUserSort = true;
      // Width is set only for a positive GridWidth; zero or a negative value keeps the grid's
      // default width.
      if (attribute.AttributeMetadata.GridWidth > 0)
        Width = new DataGridLength(attribute.AttributeMetadata.GridWidth);
    }

    protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
    {
      return Creator.GetGridEditControl(Attribute, Binding);
    }

    protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
    {
      return Creator.GetGridViewControl(Attribute, Binding);
    }

    protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
    {
      return Creator.PrepareControlForEdit(Attribute, editingElement, editingEventArgs);
    }

  }
}
