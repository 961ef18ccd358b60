/*
 * Holds one entity's attribute values. SetDynamicProperty registers each value: it assigns the
 * value to a same-named public property found by reflection, records it by id and, if it is a key,
 * in the primary-key map, and subscribes to its change events. A counter goes up on every
 * attribute change and down on every commit or revert, and the entity-level commit and revert
 * events fire only when it returns to zero. AcceptChanges and RejectChanges reset the counter. Row
 * sources and values come in from SetRowSources and Refresh, and blob edits are kept as queued
 * streams or a removal marker until the entity is saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Reflection;
using System.Linq;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Base entity class. Contains values of attributes.
    /// </summary>
    public class CxBaseEntity : IxDataObject, IDisposable, IxValueProvider, INotifyPropertyChanged
    {
        /// <summary>
        /// Keys are used as AttributeId arrives and compared without regard to case, so the
        /// upper-cased lookups of GetDynamicProperty find attributes whatever the case of their id.
        /// </summary>
        private readonly Dictionary<string, CxAttributeValue> m_Attributes = new Dictionary<string, CxAttributeValue>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Holds only attributes flagged IsPrimaryKey, keyed by the upper-cased AttributeId and
        /// exposed through PrimaryKeys; this map uses the default case-sensitive comparer, unlike
        /// m_Attributes.
        /// </summary>
        private readonly Dictionary<string, CxAttributeValue> m_PrimaryKeys = new Dictionary<string, CxAttributeValue>();
        /// <summary>
        /// At most one pending file per attribute id, with the default case-sensitive comparer; the
        /// entity owns these streams and closes them when an entry is replaced, on RejectChanges
        /// and on Dispose.
        /// </summary>
        private readonly Dictionary<string, CxFileToUpload> m_WaitingToUpload = new Dictionary<string, CxFileToUpload>();

        public event PropertyChangedEventHandler PropertyChanged;
        public event DxDependencyAttributeChanged DependencyAttributeChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataCommited;
        public event EventHandler DataReverted;
        public event EventHandler StatePropertyChanged;

        /// <summary>
        /// Lets Dispose do its work once; a second call does nothing.
        /// </summary>
        private bool m_IsDisposed = false;


        public CxBaseEntity()
        {
        }

        /// <summary>
        /// Detaches this entity's handlers from every registered attribute so their later events no
        /// longer move the counter, then closes each queued upload stream; the dictionaries keep
        /// their entries.
        /// </summary>
        public void Dispose()
        {
            if (m_IsDisposed == false)
            {
               

                foreach (IxDataObject value in m_Attributes.Values)
                {
                    value.DataChanged -= new EventHandler(Value_DataChanged);
                    value.DataCommited -= new EventHandler(Value_DataCommited);
                    value.DataReverted -= new EventHandler(Value_DataReverted);
                }

                foreach (KeyValuePair<string, CxFileToUpload> pair in m_WaitingToUpload)
                {
                    pair.Value.Stream.Close();
                }

                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Delegates to each attribute's own Validate in dictionary order; virtual so derived
        /// entities can add whole-entity checks.
        /// </summary>
        public virtual void Validate()
        {
            foreach (CxAttributeValue value in m_Attributes.Values)
            {
                value.Validate();
            }
        }

        /// <summary>
        /// Public property that accociated with attribute.
        /// </summary>
        /// <param name="attrValue">Attribute value description.</param>
        public virtual void SetDynamicProperty(CxAttributeValue attrValue)
        {
            // Set value to dynamic property.
            PropertyInfo propInfo = GetType().GetProperty(attrValue.DynamicPropertyName);

            // A derived class must declare a public property whose name equals
            // DynamicPropertyName; otherwise registration stops here before anything is recorded.
            if (propInfo == null)
            {
                throw new ExApplicationException(
                    "Dynamic property with name '{0}' does not exists in dynamic class '{1}'.",
                    attrValue.DynamicPropertyName,
                    GetType().Name
                );
            }

            // The CxAttributeValue object itself is stored in the property, not its Value, so the
            // property type must accept it. This happens before the Add below, so a duplicate
            // AttributeId (compared ignoring case) throws with the property already replaced.
            propInfo.SetValue(this, attrValue, null);

            // Add attribute value to collection.
            m_Attributes.Add(attrValue.AttributeId, attrValue);

            if (attrValue.IsPrimaryKey == true)
            {
                // Key is upper-cased here, so any lookup in m_PrimaryKeys must use the upper-cased
                // id.
                m_PrimaryKeys.Add(attrValue.AttributeId.ToUpper(), attrValue);
            }

            // Subscribe to value events.
            attrValue.DataChanged += new EventHandler(Value_DataChanged);
            // Subscribing comes last, so an attribute whose Add failed is never counted; a given
            // object can't be registered twice, so its events are never counted twice.
            attrValue.DataCommited += new EventHandler(Value_DataCommited);
            attrValue.DataReverted += new EventHandler(Value_DataReverted);
        }

        /// <summary>
        /// Установить источники строк для атрибутов.
        /// </summary>
        /// <param name="unfilteredRowSources">Нефильтрованные источники строк.</param>
        /// <param name="filteredRowSources">Файлтрованные источники строк.</param>
        public void SetRowSources(IDictionary<string, Client.AppServer.CxClientRowSource> unfilteredRowSources,
            IList<Client.AppServer.CxClientRowSource> filteredRowSources)
        {
            // Pass one: an attribute gets the shared unfiltered row source only if it names a
            // RowSourceId, that id is in the dictionary, and its metadata has no row source
            // filter.
            foreach (CxAttributeValue attributeValue in m_Attributes.Values)
            {
                if (!string.IsNullOrEmpty(attributeValue.AttributeMetadata.RowSourceId)
                    && unfilteredRowSources.ContainsKey(attributeValue.AttributeMetadata.RowSourceId)
                    && !attributeValue.AttributeMetadata.HasRowSourceFilter)
                {
                    attributeValue.RowSource = unfilteredRowSources[attributeValue.AttributeMetadata.RowSourceId];
                }
            }

            // Pass two runs after pass one, so a filtered row source wins over an unfiltered one
            // for the same attribute; owner ids with no matching attribute are skipped, and
            // matching ignores case.
            foreach (Client.AppServer.CxClientRowSource rowSource in filteredRowSources)
            {
                if (m_Attributes.ContainsKey(rowSource.OwnerAttributeId))
                {
                    m_Attributes[rowSource.OwnerAttributeId].RowSource = rowSource;
                }
            }
        }


        #region Event handlers

        /// <summary>
        /// Example: two attributes change (counter 2); one reverts (1, no event); the other reverts
        /// (0, DataReverted raised).
        /// </summary>
        void Value_DataReverted(object sender, EventArgs e)
        {
            m_ChangesCounter--;
            if (m_ChangesCounter == 0)
                OnDataReverted();
        }

        /// <summary>
        /// Commits and reverts share one counter, so after one change is committed and another
        /// reverted, the event raised is the one that brought the counter to zero.
        /// </summary>
        void Value_DataCommited(object sender, EventArgs e)
        {
            m_ChangesCounter--;
            if (m_ChangesCounter == 0)
                OnDataCommited();
        }

        /// <summary>
        /// Raises the entity's DataChanged on every attribute change, not just the first; the
        /// counter is raised first, so HasChanges is already true inside handlers.
        /// </summary>
        void Value_DataChanged(object sender, EventArgs e)
        {
            m_ChangesCounter++;
            OnDataChanged();

            // The cast relies on these handlers being attached only by SetDynamicProperty, which
            // subscribes only CxAttributeValue objects.
            CxAttributeValue attrValue = (CxAttributeValue)sender;
            if (attrValue.HasDependencies == true)
            {
                // The event carries the changed attribute's id, so listeners can tell which
                // dependency changed.
                OnDependencyAttributeChanged(new CxDependencyAttributeChangedEventArgs(attrValue.AttributeId));
            }
        }
        #endregion

        #region Event tunnels
        protected virtual void OnDependencyAttributeChanged(CxDependencyAttributeChangedEventArgs e)
        {
            // Raising is skipped when nothing is subscribed; the same pattern is used by the other
            // tunnels below.
            if (DependencyAttributeChanged != null) DependencyAttributeChanged(this, e);
        }

        protected virtual void OnDataChanged()
        {
            if (DataChanged != null) DataChanged(this, EventArgs.Empty);
        }

        protected virtual void OnDataReverted()
        {
            if (DataReverted != null) DataReverted(this, EventArgs.Empty);
        }

        protected virtual void OnDataCommited()
        {
            if (DataCommited != null) DataCommited(this, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Accepts entity changes with validation option.
        /// </summary>
        /// <param name="validate">Validate entity or not.</param>
        public void AcceptChanges(bool validate)
        {
            // Commits every attribute, then forces the counter to zero whatever the attributes'
            // own events did to it.
            foreach (IxDataObject item in m_Attributes.Values)
            {
                item.AcceptChanges(validate);
            }
            m_ChangesCounter = 0;
        }
        /// <summary>
        /// Accepts entity changes.
        /// </summary>
        public void AcceptChanges()
        {
            // The parameterless form always validates.
            AcceptChanges(true);
        }

        public void RejectChanges()
        {
            // Reverts every attribute, including a blob state attribute set by AddToDeleteBlob,
            // since that is an ordinary registered attribute.
            foreach (IxDataObject item in m_Attributes.Values)
            {
                item.RejectChanges();
            }
            // Pending uploads are dropped and their streams closed.
            foreach (KeyValuePair<string, CxFileToUpload> pair in m_WaitingToUpload)
            {
                pair.Value.Stream.Close();
            }
            m_WaitingToUpload.Clear();
            m_ChangesCounter = 0;
        }

        /// <summary>
        /// Backs the indexer and throws through GetDynamicProperty for unknown names instead of
        /// returning null.
        /// </summary>
        object GetDynamicPropertyValue(string attributeName)
        {
            return GetDynamicProperty(attributeName).Value;
        }

        public CxAttributeValue GetDynamicProperty(string attributeId)
        {
            // Get value to dynamic property.
            string key = attributeId.ToUpper();

            // Because m_Attributes ignores case, the upper-cased key finds the same entry as the
            // raw id; the message quotes the id as the caller passed it.
            if (m_Attributes.ContainsKey(key) == false)
            {
                throw new ExApplicationException(
                    "Property that associated with attribute '{0}' does not exists in dynamic class '{1}'.",
                    attributeId,
                    GetType().Name
                );
            }

            return m_Attributes[key];
        }

        /// <summary>
        /// Returns attribute value object by case-insensitive attributeId.
        /// </summary>
        /// <param name="name">Attribute Id.</param>
        /// <returns>Attribute value.</returns>
        public object this[string name]
        {
            // Read-only, and returns the attribute's Value rather than the CxAttributeValue
            // object.
            get { return GetDynamicPropertyValue(name); }
        }

        public virtual bool ComparePk(IList<CxAttributeSnapShot> pkList)
        {
            // Counts must match, every id in the list must be a key, and then each value must
            // compare equal; any failure returns false at once.
            if (m_PrimaryKeys.Count != pkList.Count)
            {
                return false;
            }

            //check acceptibility of pk collection
            foreach (var pk in pkList)
            {
                if (!m_PrimaryKeys.ContainsKey(pk.AttributeId))
                {
                    return false;
                }
            }

            foreach (var pk in pkList)
            {
                // Calls Equals on the stored CxAttributeValue object with the snapshot's
                // AttributeValue, so the result depends on that type's Equals.
                if (!m_PrimaryKeys[pk.AttributeId].Equals(pk.AttributeValue))
                {
                    return false;
                }
            }

            return true;
        }


        public virtual bool ComparePk(IDictionary<string, object> pkList)
        {
            if (m_PrimaryKeys.Count != pkList.Count)
            {
                return false;
            }

            // Example: a stored Value of 5 (int) against an incoming 5 (long) returns false,
            // because boxed values of different types are not Equal; two nulls count as a match.
            foreach (var pk in pkList)
            {
                // Incoming keys are looked up as given, so they must be in the upper-cased form
                // used when keys were registered.
                if (!m_PrimaryKeys.ContainsKey(pk.Key)) return false;
                var attrValue = m_PrimaryKeys[pk.Key];
                if ( (attrValue.Value == null) && (pk.Value == null))
                {
                    continue;
                }
                if (attrValue.Value == null || pk.Value == null) return false;
                if (!attrValue.Value.Equals(pk.Value)) return false;
            }

            return true;
        }


        #region Public properties

        /// <summary>
        /// Entity usage (Edit, Grid, New and others).
        /// </summary>
        public CxEntityUsage EntityUsage
        {
            get { return m_EntityUsage; }
            internal set { m_EntityUsage = value; }
        }

        /// <summary>
        /// Возвращает команду по имени.
        /// Command name must be unique.
        /// </summary>
        /// <param name="commandId">Код команды.</param>
        /// <returns>Выполняемая команда.</returns>
        public CxCommand GetCommand(string commandId)
        {
            // Ids are matched exactly and case-sensitively; if several commands share an id, the
            // first one is used.
            var commandMetadatas = EntityUsage.EntityMetadata.Commands.Where(
                (commandMetadata) =>
                {
                    return (commandMetadata.Id == commandId);
                }
            ).ToArray();

            if (commandMetadatas.Length == 0)
            {
                throw new ExApplicationException(
                    "Command with Id '{0}' is not defined in" +
                    "EntityUsage with Id '{1}'.", commandId, EntityUsage.EntityMetadata.Id);
            }

            // A new CxCommand is built on every call, so callers get no shared command instance.
            CxCommand command = new CxCommand(commandMetadatas[0]);

            return command;
        }

        public IDictionary<string, CxAttributeValue> PrimaryKeys
        {
            get
            {
                // Returns the live map, not a copy, so changes made by a caller also change what
                // ComparePk compares against.
                return m_PrimaryKeys;
            }
        }

        public bool HasChanges
        {
            // True only while the counter is positive; zero or a negative count reads as no
            // changes.
            get { return m_ChangesCounter > 0; }
        }

        public bool IsCommited
        {
            // Plain flag: nothing in this class sets or reads it.
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Обновление состояния сущности после вычисления выражения на сервере.
        /// </summary>
        /// <param name="exprResult">Состояние сущности после выполнения выражения.</param>
        public void Refresh(Client.AppServer.CxExpressionResult exprResult)
        {
            //refresh attribute values
            foreach (var attr in exprResult.Entity)
            {
                // Values are written by each attribute's metadata Id; an id with no registered
                // attribute throws KeyNotFoundException and stops the refresh partway.
                m_Attributes[attr.Key.Id].Value = attr.Value;
            }

            //refresh filtered row sources
            foreach (var rowSource in exprResult.FilteredRowSources)
            {
                // No presence check here: a filtered row source whose owner is not registered
                // throws.
                m_Attributes[rowSource.OwnerAttributeId].RowSource = rowSource;
            }

            //refresh unfiltered row sources
            foreach (var attrValue in m_Attributes)
            {
                // Runs last, for every attribute whose RowSourceId appears among the returned
                // unfiltered sources.
                if (!string.IsNullOrEmpty(attrValue.Value.AttributeMetadata.RowSourceId)
                    && exprResult.UnfilteredRowSources.ContainsKey(attrValue.Value.AttributeMetadata.RowSourceId))
                {
                    attrValue.Value.RowSource = exprResult.UnfilteredRowSources[attrValue.Value.AttributeMetadata.RowSourceId];
                }
            }
        }

        public virtual void AddStreamToUpload(Stream stream, string attributeId, string fileName)
        {
            // A new attribute id adds an entry; an existing one has its old stream closed and then
            // replaced, so the entity never holds two streams for one attribute.
            if (!m_WaitingToUpload.ContainsKey(attributeId))
            {
                m_WaitingToUpload.Add(attributeId, new CxFileToUpload { Stream = stream, FileName = fileName });
            }
            else
            {
                m_WaitingToUpload[attributeId].Stream.Close();
                m_WaitingToUpload[attributeId] = new CxFileToUpload { Stream = stream, FileName = fileName };
            }

            // An id that names no attribute throws after the stream is already queued.
            CxAttributeValue attrValue = m_Attributes[attributeId];
            Client.AppServer.CxClientAttributeMetadata attr = attrValue.AttributeMetadata;
            //Set blob filename attribute if defined
            if (!string.IsNullOrEmpty(attr.BlobFileNameAttributeId))
            {
                // GetDynamicProperty throws if the named file-name attribute is not registered.
                GetDynamicProperty(attr.BlobFileNameAttributeId).Value = fileName;
            }
            //Set blob filesize attribute if defined
            if (!string.IsNullOrEmpty(attr.BlobFileSizeAttributeId))
            {
                // Stream.Length needs a stream that supports seeking; for example, a 2048-byte
                // file sets the size attribute to 2048 as a long.
                GetDynamicProperty(attr.BlobFileSizeAttributeId).Value = stream.Length;
            }
        }

        /// <summary>
        /// Marks the blob for removal from the database and clears its file name and file size attributes.
        /// </summary>        
        public virtual void AddToDeleteBlob(string attributeId)
        {
            // The blob state attribute id comes from CxEntityUsage.GetBlobStateAttributeId and
            // must be registered, or KeyNotFoundException is thrown before anything changes.
            CxAttributeValue blobStateAttrValue = m_Attributes[CxEntityUsage.GetBlobStateAttributeId(attributeId)];
            blobStateAttrValue.Value = "REMOVE_BLOB_FROM_DB";

            // The blob attribute is looked up after the state is set, so a missing id throws with
            // the removal marker already written.
            CxAttributeValue attrValue = m_Attributes[attributeId];
            Client.AppServer.CxClientAttributeMetadata attr = attrValue.AttributeMetadata;
            if (!string.IsNullOrEmpty(attr.BlobFileNameAttributeId))
            {
                GetDynamicProperty(attr.BlobFileNameAttributeId).Value = null;
            }
            //Clear blob filesize attribute if defined
            if (!string.IsNullOrEmpty(attr.BlobFileSizeAttributeId))
            {
                GetDynamicProperty(attr.BlobFileSizeAttributeId).Value = null;
            }
        }


        public virtual Dictionary<string, CxFileToUpload> GetStreamsToUpload()
        {
            // Returns the live dictionary, so callers see later additions and the clearing done by
            // RejectChanges; the streams remain owned by the entity.
            return m_WaitingToUpload;
        }

        #region Result properties

        public bool IsCurrent
        {
            get
            {
                return m_IsCurrent;
            }
            set
            {
                // PropertyChanged is raised only on a real change; setting the same value again
                // raises nothing.
                if (m_IsCurrent != value)
                {
                    m_IsCurrent = value;

                    if (PropertyChanged != null)
                    {
                        PropertyChanged(
                            this,
                            new PropertyChangedEventArgs("IsCurrent")
                        );
                    }
                }
            }
        }

        public string UiBridgeProperty
        {
            get { return m_UiBridgeProperty; }
            set {
                // Raises StatePropertyChanged rather than PropertyChanged; the string comparison
                // is by value, so assigning equal text raises nothing.
                if (m_UiBridgeProperty != value)
                {
                    m_UiBridgeProperty = value;
                    if (StatePropertyChanged != null) StatePropertyChanged(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Fields
        private CxEntityUsage m_EntityUsage;

        /// <summary>
        /// The number of attribute changes not yet committed or reverted; it can fall below zero if
        /// an attribute commits or reverts without a counted change before it.
        /// </summary>
        private int m_ChangesCounter = 0;
        private bool m_IsCurrent = false;

        private string m_UiBridgeProperty = null;
        #endregion
    }
}
