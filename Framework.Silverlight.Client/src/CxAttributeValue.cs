/*
 * Holds one attribute's value as two copies: a committed value and a working value, so edits can
 * later be committed or rolled back. Setting Value compares against the working copy, can validate
 * the new value, stores it, marks the object changed, and raises DataChanged and PropertyChanged.
 * AcceptChanges copies the working value into the committed one and raises DataCommited.
 * RejectChanges copies the committed value back and raises DataReverted. The validator used is
 * picked by attribute type from the application context when the object is constructed.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxAttributeValue : INotifyPropertyChanged, IxDataObject, IDisposable
    {
        public event EventHandler RowSourceChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataCommited;
        public event EventHandler DataReverted;

        public bool IsPrimaryKey { get; private set; }

        /// <summary>
        /// True from the moment the Value setter changes the working copy until AcceptChanges or
        /// RejectChanges runs.
        /// </summary>
        private bool m_hasChanges;
        /// <summary>
        /// Committed value; only AcceptChanges and the constructor write it, and Equals compares
        /// against it.
        /// </summary>
        private object m_value;
        /// <summary>
        /// Working value returned by Value; it differs from m_value only while m_hasChanges is
        /// true.
        /// </summary>
        private object m_currentValue;

        private CxClientRowSource m_RowSource;
        /// <summary>
        /// Null when no validator is registered for the attribute type, in which case every
        /// validation step is skipped.
        /// </summary>
        private readonly CxBaseAttributeValidator m_Validator;

        public event PropertyChangedEventHandler PropertyChanged;

        public void AcceptChanges(bool validate)
        {
            // Validation runs before the has-changes check, so the working value is validated even
            // when there is nothing to commit.
            if (validate)
            {
                this.Validate();
            }

            // It's possible to have accepted changes before being notified with a refresh, for example,
            // if you have two forms modifiying the same entity. If at first form user accept or reject
            // changes, the second form will contain data that already is in the same state (accepted or rejected).
            // Therefore the second form (user final clicking accept button) could do nothing.
            if (!this.m_hasChanges)
            {
                return;
            }

            this.m_value = this.m_currentValue;
            this.m_hasChanges = false;
            this.OnDataCommited();
            this.OnPropertyChanged(this.DynamicPropertyName);
        }

        public void AcceptChanges()
        {
            this.AcceptChanges(true);
        }

        /// <summary>
        /// Unlike AcceptChanges, there is no has-changes check here, so DataReverted and
        /// PropertyChanged fire even when nothing was edited.
        /// </summary>
        public void RejectChanges()
        {
            this.m_currentValue = this.m_value;
            this.m_hasChanges = false;

            this.OnDataReverted();
            this.OnPropertyChanged(this.DynamicPropertyName);
        }

        public string DynamicPropertyName { get; private set; }
        public string AttributeId { get; private set; }

        public bool HasDependencies { get; private set; }

        public CxAttributeValue(CxClientAttributeMetadata attributeMetadata, string dynamicPropertyName, object value)
        {
            this.AttributeMetadata = attributeMetadata;
            // Both copies start equal, so a new object has no pending changes.
            this.m_value = this.m_currentValue = value;
            this.DynamicPropertyName = dynamicPropertyName;
            if (CxAppContext.Instance.AttributeValidators.ContainsKey(attributeMetadata.Type))
                this.m_Validator = CxAppContext.Instance.AttributeValidators[attributeMetadata.Type];
            this.IsPrimaryKey = attributeMetadata.PrimaryKey;
            this.AttributeId = attributeMetadata.Id;
            // True if any one of the three dependency id lists in the metadata has entries.
            this.HasDependencies = attributeMetadata.DependentAttributesIds.Count > 0 || attributeMetadata.DependentMandatoryAttributesIds.Count > 0 || attributeMetadata.DependentStateIds.Count > 0;
        }

        public CxClientAttributeMetadata AttributeMetadata { get; private set; }
        /// <summary>
        /// Wheter value changes of row source will be validated before firing changed event;
        /// </summary>
        public bool ValidateBeforeChanging { get; set; }

        public object Value
        {
            get { return this.m_currentValue; }
            set
            {
                // Assigning an equal value is a no-op: setting a boxed 5 over a held boxed 5
                // raises no events and leaves m_hasChanges as it was.
                if (this.IsDifferentValue(this.m_currentValue, value))
                {
                    // The incoming value is checked before it replaces the one held.
                    if (this.ValidateBeforeChanging && this.m_Validator != null)
                    {
                        // The validator sees the incoming value, not the held one.
                        this.m_Validator.Validate(this.AttributeMetadata, value);
                    }

                    this.m_currentValue = value;
                    this.m_hasChanges = true;

                    this.OnDataChanged();
                    this.OnPropertyChanged(this.DynamicPropertyName);
                }
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                // The passed name is not used; the event always carries an empty property name,
                // which bindings take to mean every property changed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        protected virtual void OnDataChanged()
        {
            if (this.DataChanged != null)
            {
                this.DataChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnDataReverted()
        {
            if (this.DataReverted != null)
            {
                this.DataReverted(this, EventArgs.Empty);
            }
        }

        protected virtual void OnDataCommited()
        {
            if (this.DataCommited != null)
            {
                this.DataCommited(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A non-null current value decides through its own Equals, so a boxed int 1 against a
        /// boxed long 1 counts as different. A null current value is compared by reference, so null
        /// against null counts as the same and null against anything else counts as different.
        /// </summary>
        protected virtual bool IsDifferentValue(object currentValue, object obj)
        {
            if (currentValue != null)
            {
                return !currentValue.Equals(obj);
            }

            return currentValue != obj;
        }

        public virtual void Validate()
        {
            if (this.m_Validator != null)
                m_Validator.Validate(this.AttributeMetadata, this.m_currentValue);
        }

        #region IDisposable Members

        public void Dispose()
        {}

        #endregion

        #region Object's Members Overload

        /// <summary>
        /// Compares this object's committed value with the other object's working Value, so pending
        /// edits on the other side affect the result. If either value is null, the result is false,
        /// so two null values never count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var value = obj as CxAttributeValue;
            if (value != null)
            {
                // Check attributes
                if (this.AttributeId != value.AttributeId)
                {
                    return false;
                }

                // Either value is null
                if ((this.m_value == null) || (value.Value == null))
                {
                    return false;
                }

                // Check values
                return this.m_value.Equals(value.Value);
            }

            // Any other object is compared directly against the committed value.
            return this.m_value != null && this.m_value.Equals(obj);
        }

        #endregion

        #region IxDataObject Members
        /// <summary>
        /// A plain flag that nothing in this class sets; AcceptChanges does not touch it.
        /// </summary>
        public bool IsCommited { get; set; }

        public CxClientRowSource RowSource
        {
            get { return m_RowSource; }
            set
            {
                // RowSourceChanged fires only when a different row source is assigned.
                if (m_RowSource != value)
                {
                    m_RowSource = value;
                    this.OnRowSourceChanged();
                }
            }
        }
        #endregion

        #region Events
        protected virtual void OnRowSourceChanged()
        {
            if (this.RowSourceChanged != null)
            {
                this.RowSourceChanged(this, EventArgs.Empty);
            }
        }
        #endregion //Events

    }
}
