using System.Collections.ObjectModel;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Предоставляет способ для обращения к полю модели данных, обернутый 
	/// логикой, необходимой для редактирования этого поля и отображения 
	/// его значения пользователю.
	/// </summary>
	public class CxAttribute
	{
		private CxClientAttributeMetadata m_AttributeMetadata;

		/// <summary>
		/// Имя свойства динамического объекта (если поле создано дизайнером 
		/// в качестве DynamicProperty).
		/// </summary>
		private string m_DynamicPropertyName;

		/// <summary>
		/// Ассоциированный с атрибутом источник значений. Этим способом 
		/// может быть представлен, например, справочник, список или 
		/// другой набор значений, принимаемых полем.
		/// </summary>
		private CxClientRowSource m_RowSource;

		/// <summary>
		/// Признак отображения поля на грид-форме.
		/// </summary>
		private bool m_VisibleInGrid;

		/// <summary>
		/// Признак отображения поля в форме редактирования деталей.
		/// </summary>
		private bool m_VisibleInDetailsView;

		public CxClientAttributeMetadata AttributeMetadata
		{
			get
			{
				return m_AttributeMetadata;
			}
			private set
			{
				m_AttributeMetadata = value;
			}
		}

		public string DynamicPropertyName
		{
			get
			{
				return m_DynamicPropertyName;
			}
			set
			{
				m_DynamicPropertyName = value;
			}
		}

		public CxClientRowSource RowSource
		{
			get
			{
				return m_RowSource;
			}
			set
			{
				m_RowSource = value;
			}
		}

		/// <summary>
		/// Metadata can be set only here, because its setter is private.
		/// </summary>
		public CxAttribute(CxClientAttributeMetadata attributeMetadata)
		{
			AttributeMetadata = attributeMetadata;
		}

		public bool VisibleInGrid
		{
			get
			{
				return m_VisibleInGrid;
			}
			set
			{
				m_VisibleInGrid = value;
			}
		}

		public bool VisibleInDetailsView
		{
			get
			{
				return m_VisibleInDetailsView;
			}
			set
			{
				m_VisibleInDetailsView = value;
			}
		}

		/// <summary>
		/// The clone gets a new RowSource and new row items, so adding, removing or editing items
		/// on it leaves this attribute's list unchanged. AttributeMetadata is shared.
		/// DynamicPropertyName and both visibility flags are not carried over and keep their
		/// defaults.
		/// </summary>
		public CxAttribute Clone()
		{
			// Without a RowSource the clone has none either.
			CxAttribute cxAttribute = new CxAttribute(AttributeMetadata);
			if (RowSource == null)
				return cxAttribute;
			cxAttribute.RowSource = new CxClientRowSource();
			cxAttribute.RowSource.ApplicationValues = RowSource.ApplicationValues;
			cxAttribute.RowSource.Error             = RowSource.Error;
			cxAttribute.RowSource.IsFilteredRowSource = RowSource.IsFilteredRowSource;
			cxAttribute.RowSource.OwnerAttributeId    = RowSource.OwnerAttributeId;
			cxAttribute.RowSource.RowSourceId         = RowSource.RowSourceId;
			cxAttribute.RowSource.RowSourceData       = new ObservableCollection<CxClientRowSourceItem>();
			foreach (CxClientRowSourceItem row in RowSource.RowSourceData)
			{
				// Each item is rebuilt from ImageId, Text and Value only.
				CxClientRowSourceItem item = new CxClientRowSourceItem();
				item.ImageId = row.ImageId;
				item.Text    = row.Text;
				item.Value   = row.Value;
				cxAttribute.RowSource.RowSourceData.Add(item);
			}

			return cxAttribute;
		}
	}
}
