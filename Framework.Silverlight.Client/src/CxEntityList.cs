namespace Framework.Silverlight.Client
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using Framework.Silverlight.Client.AppServer;

    /// <summary>
    /// Cross platform object contrainer represents a set of entities
    /// </summary>
    public class CxEntityList : IEnumerable, IxDataObject, IDisposable
    {
        private bool m_IsDisposed;
        /// <summary>
        /// Holds changed item count
        /// </summary>
        private int m_ChangesCounter;

        /// <summary>
        /// Public handler
        /// </summary>
        public event DxDependencyAttributeChanged DependencyAttributeChanged;
        /// <summary>
        /// Public handler
        /// </summary>
        public event EventHandler DataChanged;
        /// <summary>
        /// Public handler
        /// </summary>
        public event EventHandler DataCommited;
        /// <summary>
        /// Public handler
        /// </summary>
        public event EventHandler DataReverted;

        /// <summary>
        /// Collection of entities
        /// </summary>
        public ObservableCollection<CxBaseEntity> Entities { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public CxEntityList()
        {
            // The list owns its entities: adding one subscribes to its change events, removing one
            // unsubscribes and disposes it.
            Entities = new ObservableCollection<CxBaseEntity>();
            Entities.CollectionChanged += Entities_CollectionChanged;
        }

        /// <summary>
        /// Raise event related to Cross platform object contrainer represents a set of entities
        /// </summary>
        /// <param name="e">Passed as parameter</param>
        protected virtual void OnDependencyAttributeChanged(CxDependencyAttributeChangedEventArgs e)
        {
            if (DependencyAttributeChanged != null)
                DependencyAttributeChanged(this, e);
        }

        /// <summary>
        /// Occurs when CollectionChanged
        /// </summary>
        /// <param name="sender">Event raiser</param>
        /// <param name="e">Additional event data</param>
        void Entities_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove are handled; Replace and Reset neither subscribe new items nor
            // release old ones.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object item in e.NewItems)
                {
                    CxBaseEntity baseEntity = (CxBaseEntity)item;
                    baseEntity.DataChanged += baseEntity_DataChanged;
                    baseEntity.DataReverted += baseEntity_DataReverted;
                    baseEntity.DataCommited += baseEntity_DataCommited;
                    baseEntity.DependencyAttributeChanged += baseEntity_DependencyAttributeChanged;
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (object item in e.OldItems)
                {
                    CxBaseEntity baseEntity = (CxBaseEntity)item;
                    baseEntity.DataChanged -= baseEntity_DataChanged;
                    baseEntity.DataReverted -= baseEntity_DataReverted;
                    baseEntity.DataCommited -= baseEntity_DataCommited;
                    baseEntity.DependencyAttributeChanged -= baseEntity_DependencyAttributeChanged;
                    // A removed entity is disposed here, so it must not be reused after being
                    // taken out of the list.
                    baseEntity.Dispose();
                }
            }
        }

        /// <summary>
        /// Occurs when DependencyPropertyChanged
        /// </summary>
        /// <param name="sender">Event raiser</param>
        /// <param name="e">Additional event data</param>
        void baseEntity_DependencyAttributeChanged(object sender, CxDependencyAttributeChangedEventArgs e)
        {
            OnDependencyAttributeChanged(new CxDependencyAttributeChangedEventArgs(e.ChangedAttributeId));
        }

        #region IEnumerable Members

        /// <summary>
        /// Returns entity enumerator
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return Entities.GetEnumerator();
        }

        #endregion

        #region IxDataObject Members

        /// <summary>
        /// Occurs when DataChanged
        /// </summary>
        /// <param name="sender">Event raiser</param>
        /// <param name="e">Additional event data</param>
        void baseEntity_DataChanged(object sender, EventArgs e)
        {
            // Each change notification from any entity counts once, so two edits to one entity
            // give a counter of 2 and need two commits or reverts.
            m_ChangesCounter++;
            OnDataChanged();
        }

        /// <summary>
        /// Occurs when DataCommited
        /// </summary>
        /// <param name="sender">Event raiser</param>
        /// <param name="e">Additional event data</param>
        void baseEntity_DataCommited(object sender, EventArgs e)
        {
            // Commit and revert share the same counter; the list-level event fires only when the
            // last outstanding change is settled, e.g. 2 changes, then a commit and a revert, give
            // one DataReverted and no DataCommited.
            m_ChangesCounter--;
            if (m_ChangesCounter == 0)
            {
                OnDataCommited();
            }
        }

        /// <summary>
        /// Occurs when DataReverted
        /// </summary>
        /// <param name="sender">Event raiser</param>
        /// <param name="e">Additional event data</param>
        void baseEntity_DataReverted(object sender, EventArgs e)
        {
            m_ChangesCounter--;
            // Reaching zero here raises DataReverted even if earlier settlements were commits.
            if (m_ChangesCounter == 0)
            {
                OnDataReverted();
            }
        }

        /// <summary>
        /// Raises DataChanged event
        /// </summary>
        protected virtual void OnDataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises DataReverted event
        /// </summary>
        protected virtual void OnDataReverted()
        {
            if (DataReverted != null)
                DataReverted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises DataCommited event
        /// </summary>
        protected virtual void OnDataCommited()
        {
            if (DataCommited != null)
                DataCommited(this, EventArgs.Empty);
        }

        /// <summary>
        /// Accepts changes
        /// </summary>
        /// <param name="validate">true if we wish to validate before accepting</param>
        public void AcceptChanges(bool validate)
        {
            foreach (IxDataObject baseEntity in this.Entities)
                baseEntity.AcceptChanges(validate);

            // The counter is zeroed directly, independent of any DataCommited notifications the
            // entities raise while accepting.
            m_ChangesCounter = 0;
        }

        /// <summary>
        /// Accepts changes
        /// </summary>
        public void AcceptChanges()
        {
            this.AcceptChanges(true);
        }

        /// <summary>
        /// Rejects changes
        /// </summary>
        public void RejectChanges()
        {
            foreach (IxDataObject baseEntity in this.Entities)
                baseEntity.RejectChanges();

            // As with accepting, the counter is forced to zero after all entities have rejected
            // their changes.
            m_ChangesCounter = 0;
        }

        /// <summary>
        /// Releases resources that are helding by object
        /// </summary>
        public void Dispose()
        {
            if (!m_IsDisposed)
            {
                // Entities are unsubscribed and disposed before Clear, and the collection handler
                // is removed first so Clear triggers no further handling.
                foreach (CxBaseEntity baseEntity in this.Entities)
                {
                    this.Entities.CollectionChanged -= Entities_CollectionChanged;
                    baseEntity.DataChanged -= baseEntity_DataChanged;
                    baseEntity.DataReverted -= baseEntity_DataReverted;
                    baseEntity.DataCommited -= baseEntity_DataCommited;
                    baseEntity.DependencyAttributeChanged -= baseEntity_DependencyAttributeChanged;
                    baseEntity.Dispose();
                }
                Entities.Clear();

                m_IsDisposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Finds entity by primary key values
        /// </summary>
        /// <param name="pkList">List with attribute id snaphot and value</param>
        /// <returns>Entity with the given primary key values</returns>
        public CxBaseEntity FindEntityByPk(IList<CxAttributeSnapShot> pkList)
        {
            foreach (CxBaseEntity baseEntity in Entities)
            {
                if (baseEntity.ComparePk(pkList)) return baseEntity;
            }
            return null;
        }
        /// <summary>
        /// Gets a value indicating whether the list has changes
        /// </summary>
        public bool HasChanges
        {
            // True while at least one change has not been committed or reverted.
            get { return m_ChangesCounter > 0; }
        }

        private bool m_IsCommited;
        public bool IsCommited
        {
            get { return m_IsCommited; }
            set { m_IsCommited = value; }
        }

        private bool m_IsNewEntity;
        /// <summary>
        /// Gets or sets confirmation if entity opened from add new frame
        /// </summary>
        public bool IsNewEntity
        {
            get { return m_IsNewEntity; }
            internal set { m_IsNewEntity = value; }
        }

        /// <summary>
        /// Refreshes entity in the list with the newly gotten data from server
        /// </summary>
        /// <param name="exprResult">Result data from the server</param>
        public void RefreshEntity(CxExpressionResult exprResult)
        {
            // Only primary-key attributes of the returned entity are collected to locate the
            // matching list entry.
            Dictionary<string, object> pkList = new Dictionary<string, object>();
            foreach (KeyValuePair<CxClientAttributeMetadata, object> pair in exprResult.Entity)
            {
                if (pair.Key.PrimaryKey)
                {
                    pkList.Add(pair.Key.Id, pair.Value);
                }
            }
            List<CxBaseEntity> entities = Entities.Where(baseEntity => baseEntity.ComparePk(pkList)).ToList();
            // A refresh for an entity no longer in the list is an error, not a silent no-op; if
            // several match, only the first is refreshed.
            if (entities.Count == 0) throw new ExApplicationException("Entity with given PK list does not exists.");
            entities[0].Refresh(exprResult);
        }
    }
}
