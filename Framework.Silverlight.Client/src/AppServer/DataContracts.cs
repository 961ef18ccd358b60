namespace Framework.Silverlight.Client.AppServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxModel", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientPortalMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExpressionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxCommandParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxQueryParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxFilterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxAssemblyContainer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExportToCsvInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.Dictionary<string, object> ApplicationValuesField;
        
        private System.Collections.ObjectModel.ObservableCollection<object> DataField;
        
        private CxClientEntityMarks EntityMarksField;
        
        private string EntityUsageIdField;
        
        private CxExceptionDetails ErrorField;
        
        private bool IsNewEntityField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxSortDescription> SortDescriptionsField;
        
        private int TotalDataRecordAmountField;
        
        private System.Collections.Generic.Dictionary<string, CxClientRowSource> UnfilteredRowSourcesField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> ApplicationValues {
            get {
                return this.ApplicationValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationValuesField, value) != true)) {
                    this.ApplicationValuesField = value;
                    this.RaisePropertyChanged("ApplicationValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<object> Data {
            get {
                return this.DataField;
            }
            set {
                if ((object.ReferenceEquals(this.DataField, value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CxClientEntityMarks EntityMarks {
            get {
                return this.EntityMarksField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityMarksField, value) != true)) {
                    this.EntityMarksField = value;
                    this.RaisePropertyChanged("EntityMarks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityUsageId {
            get {
                return this.EntityUsageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityUsageIdField, value) != true)) {
                    this.EntityUsageIdField = value;
                    this.RaisePropertyChanged("EntityUsageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CxExceptionDetails Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNewEntity {
            get {
                return this.IsNewEntityField;
            }
            set {
                if ((this.IsNewEntityField.Equals(value) != true)) {
                    this.IsNewEntityField = value;
                    this.RaisePropertyChanged("IsNewEntity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxSortDescription> SortDescriptions {
            get {
                return this.SortDescriptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.SortDescriptionsField, value) != true)) {
                    this.SortDescriptionsField = value;
                    this.RaisePropertyChanged("SortDescriptions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalDataRecordAmount {
            get {
                return this.TotalDataRecordAmountField;
            }
            set {
                if ((this.TotalDataRecordAmountField.Equals(value) != true)) {
                    this.TotalDataRecordAmountField = value;
                    this.RaisePropertyChanged("TotalDataRecordAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, CxClientRowSource> UnfilteredRowSources {
            get {
                return this.UnfilteredRowSourcesField;
            }
            set {
                if ((object.ReferenceEquals(this.UnfilteredRowSourcesField, value) != true)) {
                    this.UnfilteredRowSourcesField = value;
                    this.RaisePropertyChanged("UnfilteredRowSources");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxQueryParams", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientPortalMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExpressionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxCommandParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxFilterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxAssemblyContainer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExportToCsvInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxQueryParams : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ChangedAttributeIdField;
        
        private string EntityUsageIdField;
        
        private System.Collections.Generic.Dictionary<string, object> EntityValuesField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxFilterItem> FilterItemsField;
        
        private System.Collections.Generic.Dictionary<string, object> JoinValuesField;
        
        private string OpenModeField;
        
        private string ParentEntityUsageIdField;
        
        private System.Collections.Generic.Dictionary<string, object> ParentPksField;
        
        private System.Collections.Generic.Dictionary<string, object> PrimaryKeysValuesField;
        
        private string QueryTypeField;
        
        private int RecordsAmountField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxSortDescription> SortDescriptionsField;
        
        private int StartRecordIndexField;
        
        private System.Collections.Generic.Dictionary<string, object> WhereValuesField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangedAttributeId {
            get {
                return this.ChangedAttributeIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangedAttributeIdField, value) != true)) {
                    this.ChangedAttributeIdField = value;
                    this.RaisePropertyChanged("ChangedAttributeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityUsageId {
            get {
                return this.EntityUsageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityUsageIdField, value) != true)) {
                    this.EntityUsageIdField = value;
                    this.RaisePropertyChanged("EntityUsageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> EntityValues {
            get {
                return this.EntityValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityValuesField, value) != true)) {
                    this.EntityValuesField = value;
                    this.RaisePropertyChanged("EntityValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxFilterItem> FilterItems {
            get {
                return this.FilterItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.FilterItemsField, value) != true)) {
                    this.FilterItemsField = value;
                    this.RaisePropertyChanged("FilterItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> JoinValues {
            get {
                return this.JoinValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.JoinValuesField, value) != true)) {
                    this.JoinValuesField = value;
                    this.RaisePropertyChanged("JoinValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenMode {
            get {
                return this.OpenModeField;
            }
            set {
                if ((object.ReferenceEquals(this.OpenModeField, value) != true)) {
                    this.OpenModeField = value;
                    this.RaisePropertyChanged("OpenMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentEntityUsageId {
            get {
                return this.ParentEntityUsageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentEntityUsageIdField, value) != true)) {
                    this.ParentEntityUsageIdField = value;
                    this.RaisePropertyChanged("ParentEntityUsageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> ParentPks {
            get {
                return this.ParentPksField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentPksField, value) != true)) {
                    this.ParentPksField = value;
                    this.RaisePropertyChanged("ParentPks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> PrimaryKeysValues {
            get {
                return this.PrimaryKeysValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryKeysValuesField, value) != true)) {
                    this.PrimaryKeysValuesField = value;
                    this.RaisePropertyChanged("PrimaryKeysValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QueryType {
            get {
                return this.QueryTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.QueryTypeField, value) != true)) {
                    this.QueryTypeField = value;
                    this.RaisePropertyChanged("QueryType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordsAmount {
            get {
                return this.RecordsAmountField;
            }
            set {
                if ((this.RecordsAmountField.Equals(value) != true)) {
                    this.RecordsAmountField = value;
                    this.RaisePropertyChanged("RecordsAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxSortDescription> SortDescriptions {
            get {
                return this.SortDescriptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.SortDescriptionsField, value) != true)) {
                    this.SortDescriptionsField = value;
                    this.RaisePropertyChanged("SortDescriptions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StartRecordIndex {
            get {
                return this.StartRecordIndexField;
            }
            set {
                if ((this.StartRecordIndexField.Equals(value) != true)) {
                    this.StartRecordIndexField = value;
                    this.RaisePropertyChanged("StartRecordIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> WhereValues {
            get {
                return this.WhereValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.WhereValuesField, value) != true)) {
                    this.WhereValuesField = value;
                    this.RaisePropertyChanged("WhereValues");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientPortalMetadata", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExpressionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxCommandParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxQueryParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxFilterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxAssemblyContainer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExportToCsvInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxClientPortalMetadata : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.Dictionary<string, object> ApplicationValuesField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata> AssembliesField;
        
        private System.Collections.Generic.Dictionary<string, byte[]> AssembliesDataField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata> ClassesField;
        
        private CxClientEntityMarks ClientEntityMarksField;
        
        private CxExceptionDetails ErrorField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxLayoutElement> FramesField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata> ImagesField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata> SectionsField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientRowSource> StaticRowsourcesField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> ApplicationValues {
            get {
                return this.ApplicationValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationValuesField, value) != true)) {
                    this.ApplicationValuesField = value;
                    this.RaisePropertyChanged("ApplicationValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata> Assemblies {
            get {
                return this.AssembliesField;
            }
            set {
                if ((object.ReferenceEquals(this.AssembliesField, value) != true)) {
                    this.AssembliesField = value;
                    this.RaisePropertyChanged("Assemblies");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, byte[]> AssembliesData {
            get {
                return this.AssembliesDataField;
            }
            set {
                if ((object.ReferenceEquals(this.AssembliesDataField, value) != true)) {
                    this.AssembliesDataField = value;
                    this.RaisePropertyChanged("AssembliesData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata> Classes {
            get {
                return this.ClassesField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassesField, value) != true)) {
                    this.ClassesField = value;
                    this.RaisePropertyChanged("Classes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CxClientEntityMarks ClientEntityMarks {
            get {
                return this.ClientEntityMarksField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientEntityMarksField, value) != true)) {
                    this.ClientEntityMarksField = value;
                    this.RaisePropertyChanged("ClientEntityMarks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CxExceptionDetails Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxLayoutElement> Frames {
            get {
                return this.FramesField;
            }
            set {
                if ((object.ReferenceEquals(this.FramesField, value) != true)) {
                    this.FramesField = value;
                    this.RaisePropertyChanged("Frames");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata> Images {
            get {
                return this.ImagesField;
            }
            set {
                if ((object.ReferenceEquals(this.ImagesField, value) != true)) {
                    this.ImagesField = value;
                    this.RaisePropertyChanged("Images");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata> Sections {
            get {
                return this.SectionsField;
            }
            set {
                if ((object.ReferenceEquals(this.SectionsField, value) != true)) {
                    this.SectionsField = value;
                    this.RaisePropertyChanged("Sections");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientRowSource> StaticRowsources {
            get {
                return this.StaticRowsourcesField;
            }
            set {
                if ((object.ReferenceEquals(this.StaticRowsourcesField, value) != true)) {
                    this.StaticRowsourcesField = value;
                    this.RaisePropertyChanged("StaticRowsources");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientEntityMetadata", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientPortalMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExpressionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxCommandParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxQueryParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxFilterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxAssemblyContainer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExportToCsvInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxClientEntityMetadata : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.Dictionary<string, object> ApplicationValuesField;
        
        private bool ApplyDefaultFilterField;
        
        private System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata> AttributesField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata> ChildEntitiesField;
        
        private string ClientClassIdField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata> CommandsField;
        
        private string EditControllerClassIdField;
        
        private string EditFrameIdField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> EditableAttributesField;
        
        private CxExceptionDetails ErrorField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> FilterableIdsField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> GridOrderedAttributesField;
        
        private string IdField;
        
        private string ImageIdField;
        
        private bool IsFilterEnabledField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> JoinParamsNamesField;
        
        private string PluralCaptionField;
        
        private string SingleCaptionField;
        
        private bool SlFilterOnStartField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> WhereParamsNamesField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> ApplicationValues {
            get {
                return this.ApplicationValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationValuesField, value) != true)) {
                    this.ApplicationValuesField = value;
                    this.RaisePropertyChanged("ApplicationValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyDefaultFilter {
            get {
                return this.ApplyDefaultFilterField;
            }
            set {
                if ((this.ApplyDefaultFilterField.Equals(value) != true)) {
                    this.ApplyDefaultFilterField = value;
                    this.RaisePropertyChanged("ApplyDefaultFilter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata> Attributes {
            get {
                return this.AttributesField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributesField, value) != true)) {
                    this.AttributesField = value;
                    this.RaisePropertyChanged("Attributes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata> ChildEntities {
            get {
                return this.ChildEntitiesField;
            }
            set {
                if ((object.ReferenceEquals(this.ChildEntitiesField, value) != true)) {
                    this.ChildEntitiesField = value;
                    this.RaisePropertyChanged("ChildEntities");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientClassId {
            get {
                return this.ClientClassIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientClassIdField, value) != true)) {
                    this.ClientClassIdField = value;
                    this.RaisePropertyChanged("ClientClassId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata> Commands {
            get {
                return this.CommandsField;
            }
            set {
                if ((object.ReferenceEquals(this.CommandsField, value) != true)) {
                    this.CommandsField = value;
                    this.RaisePropertyChanged("Commands");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditControllerClassId {
            get {
                return this.EditControllerClassIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EditControllerClassIdField, value) != true)) {
                    this.EditControllerClassIdField = value;
                    this.RaisePropertyChanged("EditControllerClassId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditFrameId {
            get {
                return this.EditFrameIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EditFrameIdField, value) != true)) {
                    this.EditFrameIdField = value;
                    this.RaisePropertyChanged("EditFrameId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> EditableAttributes {
            get {
                return this.EditableAttributesField;
            }
            set {
                if ((object.ReferenceEquals(this.EditableAttributesField, value) != true)) {
                    this.EditableAttributesField = value;
                    this.RaisePropertyChanged("EditableAttributes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CxExceptionDetails Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> FilterableIds {
            get {
                return this.FilterableIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.FilterableIdsField, value) != true)) {
                    this.FilterableIdsField = value;
                    this.RaisePropertyChanged("FilterableIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> GridOrderedAttributes {
            get {
                return this.GridOrderedAttributesField;
            }
            set {
                if ((object.ReferenceEquals(this.GridOrderedAttributesField, value) != true)) {
                    this.GridOrderedAttributesField = value;
                    this.RaisePropertyChanged("GridOrderedAttributes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageId {
            get {
                return this.ImageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageIdField, value) != true)) {
                    this.ImageIdField = value;
                    this.RaisePropertyChanged("ImageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFilterEnabled {
            get {
                return this.IsFilterEnabledField;
            }
            set {
                if ((this.IsFilterEnabledField.Equals(value) != true)) {
                    this.IsFilterEnabledField = value;
                    this.RaisePropertyChanged("IsFilterEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> JoinParamsNames {
            get {
                return this.JoinParamsNamesField;
            }
            set {
                if ((object.ReferenceEquals(this.JoinParamsNamesField, value) != true)) {
                    this.JoinParamsNamesField = value;
                    this.RaisePropertyChanged("JoinParamsNames");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PluralCaption {
            get {
                return this.PluralCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PluralCaptionField, value) != true)) {
                    this.PluralCaptionField = value;
                    this.RaisePropertyChanged("PluralCaption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SingleCaption {
            get {
                return this.SingleCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.SingleCaptionField, value) != true)) {
                    this.SingleCaptionField = value;
                    this.RaisePropertyChanged("SingleCaption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SlFilterOnStart {
            get {
                return this.SlFilterOnStartField;
            }
            set {
                if ((this.SlFilterOnStartField.Equals(value) != true)) {
                    this.SlFilterOnStartField = value;
                    this.RaisePropertyChanged("SlFilterOnStart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> WhereParamsNames {
            get {
                return this.WhereParamsNamesField;
            }
            set {
                if ((object.ReferenceEquals(this.WhereParamsNamesField, value) != true)) {
                    this.WhereParamsNamesField = value;
                    this.RaisePropertyChanged("WhereParamsNames");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientAttributeMetadata", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxClientAttributeMetadata : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string BlobFileNameAttributeIdField;
        
        private string BlobFileSizeAttributeIdField;
        
        private string CaptionField;
        
        private int ControlHeightField;
        
        private int ControlWidthField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> DependentAttributesIdsField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> DependentMandatoryAttributesIdsField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> DependentStateIdsField;
        
        private bool EditableField;
        
        private bool FilterAdvancedField;
        
        private string FilterDefault1Field;
        
        private string FilterDefault2Field;
        
        private string FilterDefaultOperationField;
        
        private bool FilterMandatoryField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> FilterOperationsField;
        
        private string FormCaptionField;
        
        private bool FormCaptionPartField;
        
        private int GridWidthField;
        
        private bool HasRowSourceFilterField;
        
        private string IdField;
        
        private int MaxLengthField;
        
        private System.Nullable<double> MaxValueField;
        
        private System.Nullable<double> MinValueField;
        
        private bool NullableField;
        
        private bool PrimaryKeyField;
        
        private bool ReadOnlyField;
        
        private string RowSourceIdField;
        
        private string SlControlField;
        
        private string TypeField;
        
        private bool VisibleField;
        
        private string СontrolPlacementField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BlobFileNameAttributeId {
            get {
                return this.BlobFileNameAttributeIdField;
            }
            set {
                if ((object.ReferenceEquals(this.BlobFileNameAttributeIdField, value) != true)) {
                    this.BlobFileNameAttributeIdField = value;
                    this.RaisePropertyChanged("BlobFileNameAttributeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BlobFileSizeAttributeId {
            get {
                return this.BlobFileSizeAttributeIdField;
            }
            set {
                if ((object.ReferenceEquals(this.BlobFileSizeAttributeIdField, value) != true)) {
                    this.BlobFileSizeAttributeIdField = value;
                    this.RaisePropertyChanged("BlobFileSizeAttributeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Caption {
            get {
                return this.CaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.CaptionField, value) != true)) {
                    this.CaptionField = value;
                    this.RaisePropertyChanged("Caption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ControlHeight {
            get {
                return this.ControlHeightField;
            }
            set {
                if ((this.ControlHeightField.Equals(value) != true)) {
                    this.ControlHeightField = value;
                    this.RaisePropertyChanged("ControlHeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ControlWidth {
            get {
                return this.ControlWidthField;
            }
            set {
                if ((this.ControlWidthField.Equals(value) != true)) {
                    this.ControlWidthField = value;
                    this.RaisePropertyChanged("ControlWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> DependentAttributesIds {
            get {
                return this.DependentAttributesIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.DependentAttributesIdsField, value) != true)) {
                    this.DependentAttributesIdsField = value;
                    this.RaisePropertyChanged("DependentAttributesIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> DependentMandatoryAttributesIds {
            get {
                return this.DependentMandatoryAttributesIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.DependentMandatoryAttributesIdsField, value) != true)) {
                    this.DependentMandatoryAttributesIdsField = value;
                    this.RaisePropertyChanged("DependentMandatoryAttributesIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> DependentStateIds {
            get {
                return this.DependentStateIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.DependentStateIdsField, value) != true)) {
                    this.DependentStateIdsField = value;
                    this.RaisePropertyChanged("DependentStateIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Editable {
            get {
                return this.EditableField;
            }
            set {
                if ((this.EditableField.Equals(value) != true)) {
                    this.EditableField = value;
                    this.RaisePropertyChanged("Editable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FilterAdvanced {
            get {
                return this.FilterAdvancedField;
            }
            set {
                if ((this.FilterAdvancedField.Equals(value) != true)) {
                    this.FilterAdvancedField = value;
                    this.RaisePropertyChanged("FilterAdvanced");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilterDefault1 {
            get {
                return this.FilterDefault1Field;
            }
            set {
                if ((object.ReferenceEquals(this.FilterDefault1Field, value) != true)) {
                    this.FilterDefault1Field = value;
                    this.RaisePropertyChanged("FilterDefault1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilterDefault2 {
            get {
                return this.FilterDefault2Field;
            }
            set {
                if ((object.ReferenceEquals(this.FilterDefault2Field, value) != true)) {
                    this.FilterDefault2Field = value;
                    this.RaisePropertyChanged("FilterDefault2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilterDefaultOperation {
            get {
                return this.FilterDefaultOperationField;
            }
            set {
                if ((object.ReferenceEquals(this.FilterDefaultOperationField, value) != true)) {
                    this.FilterDefaultOperationField = value;
                    this.RaisePropertyChanged("FilterDefaultOperation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FilterMandatory {
            get {
                return this.FilterMandatoryField;
            }
            set {
                if ((this.FilterMandatoryField.Equals(value) != true)) {
                    this.FilterMandatoryField = value;
                    this.RaisePropertyChanged("FilterMandatory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> FilterOperations {
            get {
                return this.FilterOperationsField;
            }
            set {
                if ((object.ReferenceEquals(this.FilterOperationsField, value) != true)) {
                    this.FilterOperationsField = value;
                    this.RaisePropertyChanged("FilterOperations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FormCaption {
            get {
                return this.FormCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.FormCaptionField, value) != true)) {
                    this.FormCaptionField = value;
                    this.RaisePropertyChanged("FormCaption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FormCaptionPart {
            get {
                return this.FormCaptionPartField;
            }
            set {
                if ((this.FormCaptionPartField.Equals(value) != true)) {
                    this.FormCaptionPartField = value;
                    this.RaisePropertyChanged("FormCaptionPart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GridWidth {
            get {
                return this.GridWidthField;
            }
            set {
                if ((this.GridWidthField.Equals(value) != true)) {
                    this.GridWidthField = value;
                    this.RaisePropertyChanged("GridWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasRowSourceFilter {
            get {
                return this.HasRowSourceFilterField;
            }
            set {
                if ((this.HasRowSourceFilterField.Equals(value) != true)) {
                    this.HasRowSourceFilterField = value;
                    this.RaisePropertyChanged("HasRowSourceFilter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxLength {
            get {
                return this.MaxLengthField;
            }
            set {
                if ((this.MaxLengthField.Equals(value) != true)) {
                    this.MaxLengthField = value;
                    this.RaisePropertyChanged("MaxLength");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> MaxValue {
            get {
                return this.MaxValueField;
            }
            set {
                if ((this.MaxValueField.Equals(value) != true)) {
                    this.MaxValueField = value;
                    this.RaisePropertyChanged("MaxValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> MinValue {
            get {
                return this.MinValueField;
            }
            set {
                if ((this.MinValueField.Equals(value) != true)) {
                    this.MinValueField = value;
                    this.RaisePropertyChanged("MinValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Nullable {
            get {
                return this.NullableField;
            }
            set {
                if ((this.NullableField.Equals(value) != true)) {
                    this.NullableField = value;
                    this.RaisePropertyChanged("Nullable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryKey {
            get {
                return this.PrimaryKeyField;
            }
            set {
                if ((this.PrimaryKeyField.Equals(value) != true)) {
                    this.PrimaryKeyField = value;
                    this.RaisePropertyChanged("PrimaryKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadOnly {
            get {
                return this.ReadOnlyField;
            }
            set {
                if ((this.ReadOnlyField.Equals(value) != true)) {
                    this.ReadOnlyField = value;
                    this.RaisePropertyChanged("ReadOnly");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RowSourceId {
            get {
                return this.RowSourceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.RowSourceIdField, value) != true)) {
                    this.RowSourceIdField = value;
                    this.RaisePropertyChanged("RowSourceId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SlControl {
            get {
                return this.SlControlField;
            }
            set {
                if ((object.ReferenceEquals(this.SlControlField, value) != true)) {
                    this.SlControlField = value;
                    this.RaisePropertyChanged("SlControl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeField, value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Visible {
            get {
                return this.VisibleField;
            }
            set {
                if ((this.VisibleField.Equals(value) != true)) {
                    this.VisibleField = value;
                    this.RaisePropertyChanged("Visible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string СontrolPlacement {
            get {
                return this.СontrolPlacementField;
            }
            set {
                if ((object.ReferenceEquals(this.СontrolPlacementField, value) != true)) {
                    this.СontrolPlacementField = value;
                    this.RaisePropertyChanged("СontrolPlacement");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientCommandMetadata", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxClientCommandMetadata : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CommandTypeField;
        
        private string ConfirmationTextField;
        
        private string EntityUsageIdField;
        
        private bool HasServerHandlerField;
        
        private string IdField;
        
        private string ImageIdField;
        
        private bool IsEnabledField;
        
        private bool IsEntityInstanceRequiredField;
        
        private bool IsHandlerBatchField;
        
        private bool IsMultipleField;
        
        private string SlHandlerClassIdField;
        
        private string TextField;
        
        private bool VisibleField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommandType {
            get {
                return this.CommandTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CommandTypeField, value) != true)) {
                    this.CommandTypeField = value;
                    this.RaisePropertyChanged("CommandType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConfirmationText {
            get {
                return this.ConfirmationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfirmationTextField, value) != true)) {
                    this.ConfirmationTextField = value;
                    this.RaisePropertyChanged("ConfirmationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityUsageId {
            get {
                return this.EntityUsageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityUsageIdField, value) != true)) {
                    this.EntityUsageIdField = value;
                    this.RaisePropertyChanged("EntityUsageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasServerHandler {
            get {
                return this.HasServerHandlerField;
            }
            set {
                if ((this.HasServerHandlerField.Equals(value) != true)) {
                    this.HasServerHandlerField = value;
                    this.RaisePropertyChanged("HasServerHandler");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageId {
            get {
                return this.ImageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageIdField, value) != true)) {
                    this.ImageIdField = value;
                    this.RaisePropertyChanged("ImageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled {
            get {
                return this.IsEnabledField;
            }
            set {
                if ((this.IsEnabledField.Equals(value) != true)) {
                    this.IsEnabledField = value;
                    this.RaisePropertyChanged("IsEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEntityInstanceRequired {
            get {
                return this.IsEntityInstanceRequiredField;
            }
            set {
                if ((this.IsEntityInstanceRequiredField.Equals(value) != true)) {
                    this.IsEntityInstanceRequiredField = value;
                    this.RaisePropertyChanged("IsEntityInstanceRequired");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHandlerBatch {
            get {
                return this.IsHandlerBatchField;
            }
            set {
                if ((this.IsHandlerBatchField.Equals(value) != true)) {
                    this.IsHandlerBatchField = value;
                    this.RaisePropertyChanged("IsHandlerBatch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMultiple {
            get {
                return this.IsMultipleField;
            }
            set {
                if ((this.IsMultipleField.Equals(value) != true)) {
                    this.IsMultipleField = value;
                    this.RaisePropertyChanged("IsMultiple");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SlHandlerClassId {
            get {
                return this.SlHandlerClassIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SlHandlerClassIdField, value) != true)) {
                    this.SlHandlerClassIdField = value;
                    this.RaisePropertyChanged("SlHandlerClassId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                if ((object.ReferenceEquals(this.TextField, value) != true)) {
                    this.TextField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Visible {
            get {
                return this.VisibleField;
            }
            set {
                if ((this.VisibleField.Equals(value) != true)) {
                    this.VisibleField = value;
                    this.RaisePropertyChanged("Visible");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientSectionMetadata", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxClientSectionMetadata : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int DisplayOrderField;
        
        private string IdField;
        
        private string ImageIdField;
        
        private bool IsDefaultField;
        
        private string TextField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata> TreeItemsField;
        
        private string UiProviderClassIdField;
        
        private bool VisibleField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DisplayOrder {
            get {
                return this.DisplayOrderField;
            }
            set {
                if ((this.DisplayOrderField.Equals(value) != true)) {
                    this.DisplayOrderField = value;
                    this.RaisePropertyChanged("DisplayOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageId {
            get {
                return this.ImageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageIdField, value) != true)) {
                    this.ImageIdField = value;
                    this.RaisePropertyChanged("ImageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDefault {
            get {
                return this.IsDefaultField;
            }
            set {
                if ((this.IsDefaultField.Equals(value) != true)) {
                    this.IsDefaultField = value;
                    this.RaisePropertyChanged("IsDefault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                if ((object.ReferenceEquals(this.TextField, value) != true)) {
                    this.TextField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata> TreeItems {
            get {
                return this.TreeItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.TreeItemsField, value) != true)) {
                    this.TreeItemsField = value;
                    this.RaisePropertyChanged("TreeItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UiProviderClassId {
            get {
                return this.UiProviderClassIdField;
            }
            set {
                if ((object.ReferenceEquals(this.UiProviderClassIdField, value) != true)) {
                    this.UiProviderClassIdField = value;
                    this.RaisePropertyChanged("UiProviderClassId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Visible {
            get {
                return this.VisibleField;
            }
            set {
                if ((this.VisibleField.Equals(value) != true)) {
                    this.VisibleField = value;
                    this.RaisePropertyChanged("Visible");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientRowSource", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientPortalMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExpressionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxCommandParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxQueryParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxFilterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxAssemblyContainer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExportToCsvInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxClientRowSource : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.Dictionary<string, object> ApplicationValuesField;
        
        private CxExceptionDetails ErrorField;
        
        private bool IsFilteredRowSourceField;
        
        private string OwnerAttributeIdField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem> RowSourceDataField;
        
        private string RowSourceIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> ApplicationValues {
            get {
                return this.ApplicationValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationValuesField, value) != true)) {
                    this.ApplicationValuesField = value;
                    this.RaisePropertyChanged("ApplicationValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CxExceptionDetails Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFilteredRowSource {
            get {
                return this.IsFilteredRowSourceField;
            }
            set {
                if ((this.IsFilteredRowSourceField.Equals(value) != true)) {
                    this.IsFilteredRowSourceField = value;
                    this.RaisePropertyChanged("IsFilteredRowSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerAttributeId {
            get {
                return this.OwnerAttributeIdField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerAttributeIdField, value) != true)) {
                    this.OwnerAttributeIdField = value;
                    this.RaisePropertyChanged("OwnerAttributeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem> RowSourceData {
            get {
                return this.RowSourceDataField;
            }
            set {
                if ((object.ReferenceEquals(this.RowSourceDataField, value) != true)) {
                    this.RowSourceDataField = value;
                    this.RaisePropertyChanged("RowSourceData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RowSourceId {
            get {
                return this.RowSourceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.RowSourceIdField, value) != true)) {
                    this.RowSourceIdField = value;
                    this.RaisePropertyChanged("RowSourceId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientImageMetadata", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxClientImageMetadata : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string IdField;
        
        private int ImageIndexField;
        
        private string ProviderClassIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ImageIndex {
            get {
                return this.ImageIndexField;
            }
            set {
                if ((this.ImageIndexField.Equals(value) != true)) {
                    this.ImageIndexField = value;
                    this.RaisePropertyChanged("ImageIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProviderClassId {
            get {
                return this.ProviderClassIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ProviderClassIdField, value) != true)) {
                    this.ProviderClassIdField = value;
                    this.RaisePropertyChanged("ProviderClassId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientAssemblyMetadata", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxClientAssemblyMetadata : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string IdField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientClassMetadata", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxClientClassMetadata : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string AssemblyIdField;
        
        private string IdField;
        
        private string NameField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyId {
            get {
                return this.AssemblyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AssemblyIdField, value) != true)) {
                    this.AssemblyIdField = value;
                    this.RaisePropertyChanged("AssemblyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientEntityMarks", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxClientEntityMarks : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> AddedBookmarkItemsField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> AddedRecentItemsField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> AllBookmarkItemsField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> AllRecentItemsField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> RemovedBookmarkItemsField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> RemovedRecentItemsField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> AddedBookmarkItems {
            get {
                return this.AddedBookmarkItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.AddedBookmarkItemsField, value) != true)) {
                    this.AddedBookmarkItemsField = value;
                    this.RaisePropertyChanged("AddedBookmarkItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> AddedRecentItems {
            get {
                return this.AddedRecentItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.AddedRecentItemsField, value) != true)) {
                    this.AddedRecentItemsField = value;
                    this.RaisePropertyChanged("AddedRecentItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> AllBookmarkItems {
            get {
                return this.AllBookmarkItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.AllBookmarkItemsField, value) != true)) {
                    this.AllBookmarkItemsField = value;
                    this.RaisePropertyChanged("AllBookmarkItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> AllRecentItems {
            get {
                return this.AllRecentItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.AllRecentItemsField, value) != true)) {
                    this.AllRecentItemsField = value;
                    this.RaisePropertyChanged("AllRecentItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> RemovedBookmarkItems {
            get {
                return this.RemovedBookmarkItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.RemovedBookmarkItemsField, value) != true)) {
                    this.RemovedBookmarkItemsField = value;
                    this.RaisePropertyChanged("RemovedBookmarkItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark> RemovedRecentItems {
            get {
                return this.RemovedRecentItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.RemovedRecentItemsField, value) != true)) {
                    this.RemovedRecentItemsField = value;
                    this.RaisePropertyChanged("RemovedRecentItems");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientEntityMark", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientPortalMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExpressionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxCommandParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxQueryParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxFilterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxAssemblyContainer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExportToCsvInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxClientEntityMark : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string EntityUsageIdField;
        
        private string ImageIdField;
        
        private string MarkTypeField;
        
        private string NameField;
        
        private string OpenModeField;
        
        private string PrimaryKeyTextField;
        
        private System.Collections.ObjectModel.ObservableCollection<object> PrimaryKeyValuesField;
        
        private string UniqueIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityUsageId {
            get {
                return this.EntityUsageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityUsageIdField, value) != true)) {
                    this.EntityUsageIdField = value;
                    this.RaisePropertyChanged("EntityUsageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageId {
            get {
                return this.ImageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageIdField, value) != true)) {
                    this.ImageIdField = value;
                    this.RaisePropertyChanged("ImageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarkType {
            get {
                return this.MarkTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.MarkTypeField, value) != true)) {
                    this.MarkTypeField = value;
                    this.RaisePropertyChanged("MarkType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenMode {
            get {
                return this.OpenModeField;
            }
            set {
                if ((object.ReferenceEquals(this.OpenModeField, value) != true)) {
                    this.OpenModeField = value;
                    this.RaisePropertyChanged("OpenMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryKeyText {
            get {
                return this.PrimaryKeyTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryKeyTextField, value) != true)) {
                    this.PrimaryKeyTextField = value;
                    this.RaisePropertyChanged("PrimaryKeyText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<object> PrimaryKeyValues {
            get {
                return this.PrimaryKeyValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryKeyValuesField, value) != true)) {
                    this.PrimaryKeyValuesField = value;
                    this.RaisePropertyChanged("PrimaryKeyValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniqueId {
            get {
                return this.UniqueIdField;
            }
            set {
                if ((object.ReferenceEquals(this.UniqueIdField, value) != true)) {
                    this.UniqueIdField = value;
                    this.RaisePropertyChanged("UniqueId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxLayoutElement", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxLayoutElement : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<CxLayoutElement> ChildrenField;
        
        private int ColumnField;
        
        private int ColumnSpanField;
        
        private int ColumnsCountField;
        
        private string ColumnsWidthField;
        
        private string ControlClassIdField;
        
        private string EntityUsageIdField;
        
        private string FrameClassIdField;
        
        private string IdField;
        
        private int RowField;
        
        private int RowSpanField;
        
        private int RowsCountField;
        
        private string RowsHeightField;
        
        private string TextField;
        
        private string TypeField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxLayoutElement> Children {
            get {
                return this.ChildrenField;
            }
            set {
                if ((object.ReferenceEquals(this.ChildrenField, value) != true)) {
                    this.ChildrenField = value;
                    this.RaisePropertyChanged("Children");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Column {
            get {
                return this.ColumnField;
            }
            set {
                if ((this.ColumnField.Equals(value) != true)) {
                    this.ColumnField = value;
                    this.RaisePropertyChanged("Column");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ColumnSpan {
            get {
                return this.ColumnSpanField;
            }
            set {
                if ((this.ColumnSpanField.Equals(value) != true)) {
                    this.ColumnSpanField = value;
                    this.RaisePropertyChanged("ColumnSpan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ColumnsCount {
            get {
                return this.ColumnsCountField;
            }
            set {
                if ((this.ColumnsCountField.Equals(value) != true)) {
                    this.ColumnsCountField = value;
                    this.RaisePropertyChanged("ColumnsCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColumnsWidth {
            get {
                return this.ColumnsWidthField;
            }
            set {
                if ((object.ReferenceEquals(this.ColumnsWidthField, value) != true)) {
                    this.ColumnsWidthField = value;
                    this.RaisePropertyChanged("ColumnsWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ControlClassId {
            get {
                return this.ControlClassIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ControlClassIdField, value) != true)) {
                    this.ControlClassIdField = value;
                    this.RaisePropertyChanged("ControlClassId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityUsageId {
            get {
                return this.EntityUsageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityUsageIdField, value) != true)) {
                    this.EntityUsageIdField = value;
                    this.RaisePropertyChanged("EntityUsageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FrameClassId {
            get {
                return this.FrameClassIdField;
            }
            set {
                if ((object.ReferenceEquals(this.FrameClassIdField, value) != true)) {
                    this.FrameClassIdField = value;
                    this.RaisePropertyChanged("FrameClassId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Row {
            get {
                return this.RowField;
            }
            set {
                if ((this.RowField.Equals(value) != true)) {
                    this.RowField = value;
                    this.RaisePropertyChanged("Row");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RowSpan {
            get {
                return this.RowSpanField;
            }
            set {
                if ((this.RowSpanField.Equals(value) != true)) {
                    this.RowSpanField = value;
                    this.RaisePropertyChanged("RowSpan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RowsCount {
            get {
                return this.RowsCountField;
            }
            set {
                if ((this.RowsCountField.Equals(value) != true)) {
                    this.RowsCountField = value;
                    this.RaisePropertyChanged("RowsCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RowsHeight {
            get {
                return this.RowsHeightField;
            }
            set {
                if ((object.ReferenceEquals(this.RowsHeightField, value) != true)) {
                    this.RowsHeightField = value;
                    this.RaisePropertyChanged("RowsHeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                if ((object.ReferenceEquals(this.TextField, value) != true)) {
                    this.TextField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeField, value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxFilterItem", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientPortalMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExpressionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxCommandParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxQueryParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxAssemblyContainer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExportToCsvInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxFilterItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string NameField;
        
        private string OperationAsStringField;
        
        private System.Collections.ObjectModel.ObservableCollection<object> ValuesField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperationAsString {
            get {
                return this.OperationAsStringField;
            }
            set {
                if ((object.ReferenceEquals(this.OperationAsStringField, value) != true)) {
                    this.OperationAsStringField = value;
                    this.RaisePropertyChanged("OperationAsString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<object> Values {
            get {
                return this.ValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ValuesField, value) != true)) {
                    this.ValuesField = value;
                    this.RaisePropertyChanged("Values");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxSortDescription", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxSortDescription : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string AttributeIdField;
        
        private NxListSortDirection DirectionField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttributeId {
            get {
                return this.AttributeIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributeIdField, value) != true)) {
                    this.AttributeIdField = value;
                    this.RaisePropertyChanged("AttributeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NxListSortDirection Direction {
            get {
                return this.DirectionField;
            }
            set {
                if ((this.DirectionField.Equals(value) != true)) {
                    this.DirectionField = value;
                    this.RaisePropertyChanged("Direction");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxCommandParameters", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientPortalMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExpressionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxQueryParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxFilterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxAssemblyContainer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExportToCsvInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxCommandParameters : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CommandIdField;
        
        private System.Collections.Generic.Dictionary<string, object> CurrentEntityField;
        
        private string EntityUsageIdField;
        
        private bool IsNewEntityField;
        
        private System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>> SelectedEntitiesField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommandId {
            get {
                return this.CommandIdField;
            }
            set {
                if ((object.ReferenceEquals(this.CommandIdField, value) != true)) {
                    this.CommandIdField = value;
                    this.RaisePropertyChanged("CommandId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> CurrentEntity {
            get {
                return this.CurrentEntityField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentEntityField, value) != true)) {
                    this.CurrentEntityField = value;
                    this.RaisePropertyChanged("CurrentEntity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityUsageId {
            get {
                return this.EntityUsageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityUsageIdField, value) != true)) {
                    this.EntityUsageIdField = value;
                    this.RaisePropertyChanged("EntityUsageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNewEntity {
            get {
                return this.IsNewEntityField;
            }
            set {
                if ((this.IsNewEntityField.Equals(value) != true)) {
                    this.IsNewEntityField = value;
                    this.RaisePropertyChanged("IsNewEntity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>> SelectedEntities {
            get {
                return this.SelectedEntitiesField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectedEntitiesField, value) != true)) {
                    this.SelectedEntitiesField = value;
                    this.RaisePropertyChanged("SelectedEntities");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxAssemblyContainer", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientPortalMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExpressionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxCommandParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxQueryParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxFilterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExportToCsvInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxAssemblyContainer : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.Dictionary<string, object> ApplicationValuesField;
        
        private byte[] DataField;
        
        private CxExceptionDetails ErrorField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> ApplicationValues {
            get {
                return this.ApplicationValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationValuesField, value) != true)) {
                    this.ApplicationValuesField = value;
                    this.RaisePropertyChanged("ApplicationValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Data {
            get {
                return this.DataField;
            }
            set {
                if ((object.ReferenceEquals(this.DataField, value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CxExceptionDetails Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxExpressionResult", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientPortalMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxCommandParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxQueryParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxFilterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxAssemblyContainer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExportToCsvInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxExpressionResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.Dictionary<string, object> ApplicationValuesField;
        
        private System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object> EntityField;
        
        private CxExceptionDetails ErrorField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientRowSource> FilteredRowSourcesField;
        
        private System.Collections.Generic.Dictionary<string, CxClientRowSource> UnfilteredRowSourcesField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> ApplicationValues {
            get {
                return this.ApplicationValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationValuesField, value) != true)) {
                    this.ApplicationValuesField = value;
                    this.RaisePropertyChanged("ApplicationValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object> Entity {
            get {
                return this.EntityField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityField, value) != true)) {
                    this.EntityField = value;
                    this.RaisePropertyChanged("Entity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CxExceptionDetails Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CxClientRowSource> FilteredRowSources {
            get {
                return this.FilteredRowSourcesField;
            }
            set {
                if ((object.ReferenceEquals(this.FilteredRowSourcesField, value) != true)) {
                    this.FilteredRowSourcesField = value;
                    this.RaisePropertyChanged("FilteredRowSources");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, CxClientRowSource> UnfilteredRowSources {
            get {
                return this.UnfilteredRowSourcesField;
            }
            set {
                if ((object.ReferenceEquals(this.UnfilteredRowSourcesField, value) != true)) {
                    this.UnfilteredRowSourcesField = value;
                    this.RaisePropertyChanged("UnfilteredRowSources");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxUploadData", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxUploadData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int ChunkNumberField;
        
        private byte[] DataField;
        
        private System.Guid UploadIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChunkNumber {
            get {
                return this.ChunkNumberField;
            }
            set {
                if ((this.ChunkNumberField.Equals(value) != true)) {
                    this.ChunkNumberField = value;
                    this.RaisePropertyChanged("ChunkNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Data {
            get {
                return this.DataField;
            }
            set {
                if ((object.ReferenceEquals(this.DataField, value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UploadId {
            get {
                return this.UploadIdField;
            }
            set {
                if ((this.UploadIdField.Equals(value) != true)) {
                    this.UploadIdField = value;
                    this.RaisePropertyChanged("UploadId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxUploadParams", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxUploadParams : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string AttributeIdField;
        
        private int ChunkSizeField;
        
        private string EntityUsageIdField;
        
        private long FileLenghtField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttributeId {
            get {
                return this.AttributeIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributeIdField, value) != true)) {
                    this.AttributeIdField = value;
                    this.RaisePropertyChanged("AttributeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChunkSize {
            get {
                return this.ChunkSizeField;
            }
            set {
                if ((this.ChunkSizeField.Equals(value) != true)) {
                    this.ChunkSizeField = value;
                    this.RaisePropertyChanged("ChunkSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityUsageId {
            get {
                return this.EntityUsageIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityUsageIdField, value) != true)) {
                    this.EntityUsageIdField = value;
                    this.RaisePropertyChanged("EntityUsageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FileLenght {
            get {
                return this.FileLenghtField;
            }
            set {
                if ((this.FileLenghtField.Equals(value) != true)) {
                    this.FileLenghtField = value;
                    this.RaisePropertyChanged("FileLenght");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxUploadResponse", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientPortalMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExpressionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxCommandParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxQueryParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxFilterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxAssemblyContainer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExportToCsvInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxUploadResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.Dictionary<string, object> ApplicationValuesField;
        
        private byte[] CheckSumField;
        
        private CxExceptionDetails ErrorField;
        
        private CxExceptionDetails UploadErrorField;
        
        private System.Guid UploadIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> ApplicationValues {
            get {
                return this.ApplicationValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationValuesField, value) != true)) {
                    this.ApplicationValuesField = value;
                    this.RaisePropertyChanged("ApplicationValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] CheckSum {
            get {
                return this.CheckSumField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckSumField, value) != true)) {
                    this.CheckSumField = value;
                    this.RaisePropertyChanged("CheckSum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CxExceptionDetails Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CxExceptionDetails UploadError {
            get {
                return this.UploadErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.UploadErrorField, value) != true)) {
                    this.UploadErrorField = value;
                    this.RaisePropertyChanged("UploadError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UploadId {
            get {
                return this.UploadIdField;
            }
            set {
                if ((this.UploadIdField.Equals(value) != true)) {
                    this.UploadIdField = value;
                    this.RaisePropertyChanged("UploadId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxExportToCsvInfo", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientPortalMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientAssemblyMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientAssemblyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientClassMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientClassMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMarks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMark>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExceptionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxLayoutElement>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxLayoutElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientImageMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientImageMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientSectionMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientSectionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientTreeItemMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSource>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientRowSourceItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientRowSourceItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientEntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxExpressionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<CxClientAttributeMetadata, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientCommandMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxClientCommandMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxCommandParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxQueryParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxFilterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxFilterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxSortDescription>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxSortDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NxListSortDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxAssemblyContainer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CxClientEntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CxUploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientAttributeMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, CxClientRowSource>))]
    public partial class CxExportToCsvInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.Dictionary<string, object> ApplicationValuesField;
        
        private CxExceptionDetails ErrorField;
        
        private string StreamIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> ApplicationValues {
            get {
                return this.ApplicationValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationValuesField, value) != true)) {
                    this.ApplicationValuesField = value;
                    this.RaisePropertyChanged("ApplicationValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CxExceptionDetails Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreamId {
            get {
                return this.StreamIdField;
            }
            set {
                if ((object.ReferenceEquals(this.StreamIdField, value) != true)) {
                    this.StreamIdField = value;
                    this.RaisePropertyChanged("StreamId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
}
