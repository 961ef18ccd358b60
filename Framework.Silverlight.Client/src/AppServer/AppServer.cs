namespace Framework.Silverlight.Client.AppServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientTreeItemMetadata", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public partial class CxClientTreeItemMetadata : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string EntityMetadataIdField;
        
        private bool ExpandedField;
        
        private string FrameClassIdField;
        
        private string IdField;
        
        private string ImageIdField;
        
        private bool IsDefaultField;
        
        private string TextField;
        
        private System.Collections.ObjectModel.ObservableCollection<CxClientTreeItemMetadata> TreeItemsField;
        
        private string UiProviderClassIdField;
        
        private bool VisibleField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityMetadataId {
            get {
                return this.EntityMetadataIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityMetadataIdField, value) != true)) {
                    this.EntityMetadataIdField = value;
                    this.RaisePropertyChanged("EntityMetadataId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Expanded {
            get {
                return this.ExpandedField;
            }
            set {
                if ((this.ExpandedField.Equals(value) != true)) {
                    this.ExpandedField = value;
                    this.RaisePropertyChanged("Expanded");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CxClientRowSourceItem", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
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
    public partial class CxClientRowSourceItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ImageIdField;
        
        private string TextField;
        
        private object ValueField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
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
        public object Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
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
