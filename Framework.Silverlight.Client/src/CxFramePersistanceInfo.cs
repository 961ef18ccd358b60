using System;
using System.Collections.Generic;
using Liquid;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Информация о состоянии показанного в данный момент фрейма. 
    /// Используется для передачи состояния во фреймо стек
    /// </summary>
    public class CxFramePersistanceInfo
    {
        /// <summary>
        /// Восстановление состояния во фрейме
        /// </summary>
        /// <param name="frame">Фрейм</param>
		/// <param name="toRestore">Объект из фрейма, в который нужно восстановить состояние.</param>
        /// <param name="id">Id состояния</param>
		public void Restore(CxBaseFrame frame, object toRestore, string id)
        {
			// An id that was never saved is skipped silently, which leaves the object in its
			// current state.
			if (m_Store.ContainsKey(id))
                m_Store[id].Restore(frame, toRestore);
        }

		/// <summary>
		/// Сохранение состояния фрейма.
		/// </summary>
		/// <param name="frame">Фрейм</param>
		/// <param name="toSave">Объект из фрейма, состояние которого нужно сохранить.</param>
		/// <param name="id">Id состояния</param>
		public void Save(CxBaseFrame frame, object toSave, string id)
		{
			// The first save under an id chooses the saver by the object's exact runtime type.
			// Later saves reuse that saver, even when a different object is passed in.
			if (m_Store.ContainsKey(id))
				m_Store[id].Save(frame, toSave);
			else
			{
                CxViewStateItem toAdd = GetViewStateItem(toSave.GetType());
                toAdd.Save(frame, toSave);
				m_Store.Add(id, toAdd);
			}
		}

        /// <summary>
        /// Сохранение состояния фрейма.
        /// </summary>
        /// <param name="frame">Фрейм</param>
        /// <param name="toSave">Объект из фрейма, состояние которого нужно сохранить.</param>
        /// <param name="id">Id состояния</param>
        /// <param name="viewStateItem">Объект, кторый выступает в роли специфичного для объекта toSave сохранятеля</param>
        public void Save(CxBaseFrame frame, object toSave, string id, CxViewStateItem viewStateItem)
        {
            // If the id already exists, the viewStateItem passed in is ignored and the stored
            // saver is used.
            if (m_Store.ContainsKey(id))
                m_Store[id].Save(frame, toSave);
            else
            {
                viewStateItem.Save(frame, toSave);
                m_Store.Add(id, viewStateItem);
            }
        }

        /// <summary>
        /// Matches exact types only, so subclasses (for example of CxDataGrid) throw an
        /// "Unsupported type" error. Override this method to support more types.
        /// </summary>
        protected virtual CxViewStateItem GetViewStateItem(Type targetType)
        {
            if (targetType == typeof(List<CxBaseEntity>))
                return new CxSelectedItemsState();
            if (targetType == typeof(CxDataGrid))
                return new CxDataGridState();
            if (targetType == typeof(CxLayoutElement))
                return new CxLayoutElementState();
            if (targetType == typeof(List<System.Windows.Controls.TabControl>))
                return new CxTabControlState();
            if (targetType == typeof(CxFilterForm))
                return new CxFilterState();

            throw new ExApplicationException("Unsupported type '{0}'.", targetType.Name);
        }

		/// <summary>
		/// Содержит id раздела меню,
		/// с помощью которого открыт текущий фрейм.
		/// </summary>
		public string SectionId
		{
			get { return m_SectionId; }
			set
			{
				// Write-once: after a non-null value has been set, later assignments are ignored.
				if (m_SectionId == null)
					m_SectionId = value;
			}
		} private string m_SectionId;

		/// <summary>
		/// Пункт дерева, с которым связан текущий фрейм.
		/// </summary>
		public Node TreeItem
		{
			get { return m_TreeItem; }
			set
			{
				// Write-once, like SectionId: the first non-null node is kept.
				if (m_TreeItem == null)
					m_TreeItem = value;
			}
		} private Node m_TreeItem;

		/// <summary>
		/// Тип фрейма, который нужно создать.
		/// </summary>
		public Type FrameType
		{
			get { return m_FrameType; }
            set
            {
                m_FrameType = value;
            }
		} private Type m_FrameType;

        /// <summary>
        /// A flag indicating whether the frame of the persistance info is opened by <c>EntityMark</c> or not.
        /// </summary>
        public bool IsCreatedByEntityMark
        {
            get; set;
        }

        public string EntityImageId
        {
            get; set;
        }

		/// <summary>
		/// Параметры запроса, по которому создается показанный в данные момент фрейм.
		/// </summary>
		public CxQueryParams QueryParams
		{
			get { return m_QueryParams; }
			set
			{
				m_QueryParams = value;
			}
		} private CxQueryParams m_QueryParams = new CxQueryParams();

		/// <summary>
		/// Режим открытия фрейма.
		/// </summary>
		public NxOpenMode OpenMode
		{
			get { return m_OpenMode; }
			set { m_OpenMode = value; }
		} private NxOpenMode m_OpenMode;

        /// <summary>
        /// Contains the value of frame title.
        /// </summary>
        public string FrameTitle
        {
            get
            {
                return m_FrameTitle;
            }
            set { m_FrameTitle = value; }
        } private string m_FrameTitle = string.Empty;

		/// <summary>
		/// Сравнение объектов.
		/// </summary>
		/// <param name="obj">Объект, с которым сранивается данный.</param>
		/// <returns>True - объекты одинаковые, false - разные.</returns>
        /// <remarks>
        /// !!!ATTENTION!!!
        /// This method is only for <c>CxFramePersistanceInfo</c> comparison 
        /// from the <c>CxEntityMark</c>.
        /// DO NOT use for any other comparisons!
        /// </remarks>
        public override bool Equals(object obj)
        {
            CxFramePersistanceInfo toCompare = obj as CxFramePersistanceInfo;
            if (toCompare == null)
                return false;

            // Compares entity usage, frame type, query type, open mode, then primary key, join and
            // where values. SectionId, TreeItem and the title are not compared. A null key, join
            // or where dictionary throws instead of returning false.
            if (toCompare.QueryParams == null)
                return false;

            if (m_QueryParams == null)
                throw new NullReferenceException("m_QueryParams");

            if (m_QueryParams.EntityUsageId != toCompare.QueryParams.EntityUsageId)
                return false;

            if (m_FrameType != toCompare.FrameType)
                return false;

            if (m_QueryParams.QueryType != toCompare.QueryParams.QueryType)
                return false;

            if (m_OpenMode != toCompare.OpenMode)
                return false;

            if (m_QueryParams.PrimaryKeysValues == null)
                throw new NullReferenceException("m_QueryParams.PrimaryKeysValues");

            if (toCompare.QueryParams.PrimaryKeysValues == null)
                throw new NullReferenceException("objectToCompare.QueryParams.PrimaryKeysValues");

            if (m_QueryParams.PrimaryKeysValues.Count != toCompare.QueryParams.PrimaryKeysValues.Count)
                return false;

            foreach (KeyValuePair<string, object> pair in m_QueryParams.PrimaryKeysValues)
            {
                // Both dictionaries have the same count, so a key present in this one but missing
                // in the other throws KeyNotFoundException from the indexer.
                if (!CxUtils.Compare(pair.Value, toCompare.QueryParams.PrimaryKeysValues[pair.Key]))
                    return false;
            }

            if (m_QueryParams.JoinValues == null)
                throw new NullReferenceException("m_QueryParams.JoinValues");

            if (toCompare.QueryParams.JoinValues == null)
                throw new NullReferenceException("objectToCompare.QueryParams.JoinValues");

            if (m_QueryParams.JoinValues.Count != toCompare.QueryParams.JoinValues.Count)
                return false;

            foreach (KeyValuePair<string, object> pair in m_QueryParams.JoinValues)
            {
                // Join and where values use Equals rather than CxUtils.Compare: two nulls are
                // equal, and values that differ only in boxed type are unequal.
                if (!object.Equals(pair.Value, toCompare.QueryParams.JoinValues[pair.Key]))
                    return false;
            }

            if (m_QueryParams.WhereValues == null)
                throw new NullReferenceException("m_QueryParams.WhereValues");

            if (toCompare.QueryParams.WhereValues == null)
                throw new NullReferenceException("objectToCompare.QueryParams.WhereValues");

            if (m_QueryParams.WhereValues.Count != toCompare.QueryParams.WhereValues.Count)
                return false;

            foreach (KeyValuePair<string, object> pair in m_QueryParams.WhereValues)
            {
                if (!object.Equals(pair.Value, toCompare.QueryParams.WhereValues[pair.Key]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Создает фрейм, информация которого содержится в объекте,
        /// из которого вызывается данный метод.
        /// </summary>
        /// <returns>Объект - экземпляр фрейма.</returns>
        public CxBaseFrame CreateFrame()
        {
            // Создаем фрейм нужного типа.
            CxBaseFrame createdFrame = (CxBaseFrame)Activator.CreateInstance(this.FrameType);

            // Привязываем к фрейму текущий объект, содержащий информацию о состоянии.
            createdFrame.FramePersistanceInfo = this;

            return createdFrame;
        }

        public bool IsDeleted
        {
            get; set;
        }

        /// <summary>
        /// Null gives false. A key that is missing from the stored primary keys throws rather than
        /// returning false.
        /// </summary>
        public bool ComparePrimaryKeys(Dictionary<string, object> primaryKeyValues)
        {
            if (primaryKeyValues == null)
                return false;

            if (m_QueryParams.PrimaryKeysValues.Count != primaryKeyValues.Count)
                return false;

            foreach (KeyValuePair<string, object> pair in primaryKeyValues)
            {
                if (!CxUtils.Compare(m_QueryParams.PrimaryKeysValues[pair.Key], pair.Value))
                    return false;
            }

            return true;
        }

        public CxFilterEntity FilterEntity
        {
            get;
            set;
        }

        private readonly Dictionary<string, CxViewStateItem> m_Store = new Dictionary<string, CxViewStateItem>();
    }
}
